/*
 * Outcomes of matching a tenant from a domain; None is the default.
 */
namespace RenraTia.MultiTenancy;

public enum TenantDomainParseStatus
{
    None = 0,
    Matched = 1,
    Invalid = 2
}

/*
 * Ways a tenant is reached by domain; None is the default.
 */
namespace RenraTia.MultiTenancy;

public enum TenantDomainMode
{
    None = 0,
    PlatformSubdomain = 1,
    OwnDomain = 2
}

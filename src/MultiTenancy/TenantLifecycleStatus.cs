/*
 * Tenant lifecycle states; Trial is zero and thus the default.
 */
namespace RenraTia.MultiTenancy;

public enum TenantLifecycleStatus
{
    Trial = 0,
    Active = 1,
    Suspended = 2,
    Retired = 3
}

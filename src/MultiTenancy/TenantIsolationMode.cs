/*
 * How a tenant's data is isolated; Shared is the zero default.
 */
namespace RenraTia.MultiTenancy;

public enum TenantIsolationMode
{
    Shared = 0,
    DedicatedSameServer = 1,
    DedicatedRemote = 2
}

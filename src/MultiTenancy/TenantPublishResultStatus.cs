/*
 * Per-tenant publish result states; Running is zero and the default.
 */
namespace RenraTia.MultiTenancy;

public enum TenantPublishResultStatus
{
    Running = 0,
    Succeeded = 1,
    Failed = 2,
    Skipped = 3
}

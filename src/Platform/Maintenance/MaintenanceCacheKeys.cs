/*
 * Cache key under which the maintenance state is kept.
 */
namespace RenraTia.Platform.Maintenance;

public static class MaintenanceCacheKeys
{
    public const string State = "RenraTia:Maintenance:State";
}

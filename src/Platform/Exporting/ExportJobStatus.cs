/*
 * Export job states; Queued is zero and thus the default.
 */
namespace RenraTia.Platform.Exporting;

public enum ExportJobStatus
{
    Queued = 0,
    Running = 1,
    Succeeded = 2,
    Failed = 3,
    Canceled = 4,
    Expired = 5
}

/*
 * What started a job run; Scheduled is zero, the default.
 */
namespace RenraTia.Platform;

public enum ScheduledJobRunTrigger
{
    Scheduled = 0,
    Manual = 1
}

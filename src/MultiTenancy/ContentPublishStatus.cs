/*
 * Overall states of a content publish run; Running is zero.
 */
namespace RenraTia.MultiTenancy;

public enum ContentPublishStatus
{
    Running = 0,
    Completed = 1,
    PartiallyFailed = 2
}

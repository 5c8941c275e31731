/*
 * Per-step approval states; Pending is zero and so the default value.
 */
namespace RenraTia.Education.Approval;

/// <summary>请假申请的单步审批状态。
/// Pending：待审批。
/// Approved：已批准。
/// Rejected：已驳回。
/// Skipped：已跳过。
/// </summary>
public enum LeaveApprovalStepStatus
{
    Pending = 0,
    Approved = 1,
    Rejected = 2,
    Skipped = 3
}

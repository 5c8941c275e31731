/*
 * Leave request states; Pending is zero, so the default value is Pending.
 */
namespace RenraTia.Education;

/// <summary>请假申请状态。</summary>
public enum StudentLeaveStatus
{
    Pending = 0,    // 待审
    Approved = 1,   // 已批
    Rejected = 2,   // 已驳回
    Cancelled = 3   // 已撤销
}

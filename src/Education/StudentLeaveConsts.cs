/*
 * Limits for student leave requests: reason and approver remark length, and the span.
 */
namespace RenraTia.Education;

public static class StudentLeaveConsts
{
    public const int ReasonMaxLength = 500;
    public const int ApproverRemarkMaxLength = 500;
    /// <summary>单次申请最多 90 天</summary>
    public const int MaxLeaveDays = 90;
}

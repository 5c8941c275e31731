/*
 * Limits and the stored setting key for a leave approval chain of at most five named steps.
 */
namespace RenraTia.Education.Approval;

public static class LeaveApprovalConsts
{
    /// <summary>审批步骤名最长长度。</summary>
    public const int StepNameMaxLength = 32;
    /// <summary>角色名快照最长长度。</summary>
    public const int RoleNameMaxLength = 256;
    /// <summary>审批链最大步骤数（防止配置过长）。</summary>
    public const int MaxSteps = 5;
    /// <summary>默认步骤名。</summary>
    public const string DefaultStepName = "审批";
}

/// <summary>审批链存储到 RenraTia 设置的键。</summary>
public static class LeaveApprovalSettingNames
{
    /// <summary>审批链 JSON。</summary>
    public const string ChainJson = "RenraTia.LeaveApproval.ChainJson";
}

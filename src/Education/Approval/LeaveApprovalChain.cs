/*
 * Shape of the leave-approval chain kept as JSON configuration. The factory default is one enabled
 * step named 审批 with no role set.
 */
using System.Collections.Generic;

namespace RenraTia.Education.Approval;

/// <summary>
/// 请假审批链（SysConfig education.leave.approvalChain，JSON）。
/// </summary>
public class LeaveApprovalChain
{
    public bool IsEnabled { get; set; } = true;

    /// <summary>
    /// Starts empty, so a newly constructed chain has no steps; CreateDefault supplies the single
    /// default step.
    /// </summary>
    public List<LeaveApprovalStepConfig> Steps { get; set; } = [];

    public static LeaveApprovalChain CreateDefault()
    {
        return new LeaveApprovalChain
        {
            IsEnabled = true,
            Steps =
            [
                new LeaveApprovalStepConfig { Name = LeaveApprovalConsts.DefaultStepName }
            ]
        };
    }
}

public class LeaveApprovalStepConfig
{
    public string? Name { get; set; }

    public bool IsEnabled { get; set; } = true;

    /// <summary>publisher 版式：一段审批人均为机构管理员。</summary>
    public string? RoleName { get; set; }
}

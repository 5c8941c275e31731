namespace RenraTia.Education;

/// <summary>
/// 课时调整申请状态机（appspec §5.5.3）。
/// Pending 可转 Approved / Rejected / Cancelled；其余终态不可再转。
/// </summary>
public enum ConsumptionAdjustRequestStatus
{
    /// <summary>待审批。</summary>
    Pending = 0,

    /// <summary>已批准。审批已**真实**过账余额（写 ManualAdjust 流水）。</summary>
    Approved = 1,

    /// <summary>已拒绝。终态。</summary>
    Rejected = 2,

    /// <summary>已撤销。申请人主动撤回；终态。</summary>
    Cancelled = 3
}

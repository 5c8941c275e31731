namespace RenraTia.Education;

/// <summary>
/// 扣课时机（education-consumption-spec §1.2）：
/// 提交时扣是基线；签到时扣匹配"签到制机构"。
/// </summary>
public enum ConsumptionDeductTimingKind
{
    /// <summary>提交考勤时扣（一提交就扣）。基线。</summary>
    OnSubmit = 0,

    /// <summary>签到时扣（签到产生的 ConsumptionLog 才扣余额）。签到模块上线前为占位分支。</summary>
    OnArrival = 1
}

namespace RenraTia.Education;

/// <summary>
/// 课时流水业务类型（appspec §8.2 ConsumptionLog.Type；education-consumption-spec §3.3）。
///
/// 说明：
/// - <see cref="Lesson"/> 为上课扣量（§5.5.1 第⑥条 考勤驱动的唯一扣量类型）；
/// - <see cref="Makeup"/> 预留补课扣量；
/// - <see cref="ManualAdjust"/> 手动校正（有 Remark，需审批日志）；
/// - <see cref="ExpiryClear"/> 到期清零（不可补上，永久失效）；
/// - <see cref="Refund"/> 课时退款（退课回滚预留）。
///
/// 数值固定：持久化为 int；未来仅可追加、禁止复用或重排已占用值。
/// </summary>
public enum ConsumptionLogType
{
    /// <summary>上课扣量。</summary>
    Lesson = 0,

    /// <summary>补课扣量（预留）。</summary>
    Makeup = 1,

    /// <summary>手动校正（管理员操作，Remark 必填，审批日志必写）。</summary>
    ManualAdjust = 2,

    /// <summary>到期清零（appspec §5.5.1 第⑦条 归属规则 / §5.5.4 到期清零；课时才清，金额不清）。</summary>
    ExpiryClear = 3,

    /// <summary>课时退款（退课差额退款预留）。</summary>
    Refund = 4
}

namespace RenraTia.Education;

/// <summary>
/// 课程缺勤策略（appspec §5.5.1 第⑥条 / §5.7）。归一到消费扣量口径的三态；
/// 任何中间态（请假折算比例等）都先算出实际扣量再落到这三态。
/// 数值固定：持久化为 int。
/// </summary>
public enum AbsencePolicyKind
{
    /// <summary>缺勤不扣课时。</summary>
    NoDeduct = 0,

    /// <summary>缺勤即扣课时，当期不可补上。</summary>
    Deduct = 1,

    /// <summary>本次缺勤暂不扣，待补课完成后再扣。</summary>
    DeductOnMakeup = 2
}

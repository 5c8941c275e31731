namespace RenraTia.Education;

/// <summary>
/// 扣课时单位（education-consumption-spec §1.3）：
/// 按"节"出勤或按"分钟"出勤折算。
/// </summary>
public enum ConsumptionDeductUnitKind
{
    /// <summary>按节扣（每节课扣 1 节；appspec §5.5.1 默认）。</summary>
    ByLesson = 0,

    /// <summary>按时长扣（按分钟数折算成节）。已知单位时可用。</summary>
    ByDuration = 1
}

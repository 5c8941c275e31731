namespace RenraTia.Education;

/// <summary>
/// 班级生命周期状态（appspec §5.5.7）。
/// </summary>
public enum ClassStatus
{
    /// <summary>筹备中：可编辑就读信息，不可创建考勤。</summary>
    Preparing = 1,

    /// <summary>已开班：可创建考勤。</summary>
    Opened = 2,

    /// <summary>已结班：只读归档。</summary>
    Closed = 3
}

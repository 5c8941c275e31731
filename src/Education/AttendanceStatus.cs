namespace RenraTia.Education;

/// <summary>
/// 学生课程考勤状态（appspec §5.5.1 第⑥条）。
/// 扣量由状态决定，但具体政策（请假是否扣量、缺勤是否补扣）由
/// AttendanceItem.AbsencePolicy 决定，状态与政策解耦。
/// 数值固定：持久化为 int。
/// </summary>
public enum AttendanceStatus
{
    /// <summary>上课 = 扣量。</summary>
    Attended = 0,

    /// <summary>缺勤。是否扣量由 <see cref="AbsencePolicyKind"/> 决定。</summary>
    Absent = 1,

    /// <summary>请假 = 按 <see cref="AbsencePolicyKind"/> 决定（不一定不扣）。</summary>
    Leave = 2,

    /// <summary>补课 = 上课性质（即使由 Absent + DeductOnMakeup 转化而来仍按上课扣）。</summary>
    Makeup = 3
}

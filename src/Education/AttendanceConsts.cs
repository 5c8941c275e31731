/*
 * Fixed limits for attendance remarks, roll-call batch size and balance-alert thresholds, plus the
 * lesson length in minutes used when deducting by duration.
 */
namespace RenraTia.Education;

/// <summary>考勤模块校验常量（实体与契约共用，避免口径漂移）。</summary>
public static class AttendanceConsts
{
    /// <summary>考勤单条备注最大长度。</summary>
    public const int AttendanceRemarkMaxLength = 256;

    /// <summary>
    /// Same 256-character cap as AttendanceRemarkMaxLength, applied to consumption log remarks.
    /// </summary>
    public const int ConsumptionLogRemarkMaxLength = 256;

    /// <summary>单次点名允许提交的最大人数（防止超大批量）。</summary>
    public const int MaxAttendanceItemsPerSubmit = 200;

    /// <summary>
    /// 余额预警阈值默认值（§8.7.2 C2 红点：余额 ≤ 预警阈值）。
    /// 租户/学员侧可 override；当前实现统一沿用此默认值（运行时约束见
    /// IEducationReportAppService 余额预警）。
    /// </summary>
    public const int DefaultBalanceAlertThreshold = 3;

    /// <summary>余额预警阈值合法下限（0 = 余额归零才预警）。</summary>
    public const int MinBalanceAlertThreshold = 0;

    /// <summary>余额预警阈值合法上限。</summary>
    public const int MaxBalanceAlertThreshold = 100;

    /// <summary>按时长扣量时一节课的标准分钟数。</summary>
    public const int DefaultUnitMinutes = 45;
}

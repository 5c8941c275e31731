namespace RenraTia.Education;

/// <summary>
/// 对账月结状态。
/// </summary>
public enum EnrollmentClosingStatus
{
    /// <summary>无异常。</summary>
    Balanced = 1,

    /// <summary>存在待处理异常。</summary>
    Issues = 2
}

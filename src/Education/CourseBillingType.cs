namespace RenraTia.Education;

/// <summary>
/// 课程计费方式（education-demand-spec §2.1.2）。
/// Enrollment 的分配 = Course.BillingType 的投影（§2.3）。
/// 数值固定：持久化为 int；禁止复用或重排。
/// </summary>
public enum CourseBillingType
{
    /// <summary>按课时（最常用）。费用 = 课时 × CoursePriceTier.PricePerSession。</summary>
    BySession = 1,

    /// <summary>按学期（按学期批价；上调跨学期换班升档基于此）。</summary>
    ByTerm = 2,

    /// <summary>按时段/包月（工作边界见后续；当前为占位分支）。</summary>
    ByTime = 3,

    /// <summary>储值课程（"续费"语义，续费入口 §5.4）。</summary>
    StoredValue = 4
}

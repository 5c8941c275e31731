/*
 * Lists the built-in counter rules for each business code and checks custom prefixes and sequence
 * lengths. Find matches the business code exactly and case-sensitively and returns the first
 * matching entry.
 */
namespace RenraTia.Platform.Numbering;

/// <summary>已登记于平台的计数器（BizCode，如 <c>EnrollmentOrder</c>）及其前缀、位数与周期。</summary>
/// <remarks>新增平台业务线 = 在目录里加一条 + 对应的业务应用服务。</remarks>
public sealed record NumberingRuleDescriptor(string BizCode, string Prefix, int SequenceLength, NumberingPeriod Period);

/// <summary>静态计数器目录。以 BizCode 查规则见 <see cref="Find"/>，
/// 前缀/位数校验见 <see cref="IsValidPrefix"/> / <see cref="IsValidSequenceLength"/>。</summary>
public static class NumberingRuleCatalog
{
    /// <summary>各业务线的默认前缀、位数与周期。</summary>
    public static readonly IReadOnlyList<NumberingRuleDescriptor> All =
    [
        new(NumberingBizCodes.Student, "STU", 4, NumberingPeriod.None),
        new(NumberingBizCodes.Course, "CRS", 4, NumberingPeriod.None),
        new(NumberingBizCodes.CourseClass, "CLS", 4, NumberingPeriod.None),
        new(NumberingBizCodes.Lesson, "LSN", 4, NumberingPeriod.None),
        new(NumberingBizCodes.ConsumptionAdjust, "JTA", 4, NumberingPeriod.None),
        new(NumberingBizCodes.EnrollmentOrder, "EO", 5, NumberingPeriod.Day),
        new(NumberingBizCodes.EnrollmentRefund, "ER", 5, NumberingPeriod.Day),
        new(NumberingBizCodes.SubscriptionOrder, "LN", 4, NumberingPeriod.Day),
        new(NumberingBizCodes.ReviewTicket, "RVT", 4, NumberingPeriod.Day),
    ];

    /// <summary>按业务码查找规则；未知码返回 <c>null</c>，由调用方自行决定如何处理。</summary>
    public static NumberingRuleDescriptor? Find(string bizCode) =>
        All.FirstOrDefault(x => x.BizCode == bizCode);

    /// <summary>合法前缀：非空白、A-Z/a-z/0-9、去除首尾空白后长度 1..8。</summary>
    public static bool IsValidPrefix(string? prefix)
    {
        if (string.IsNullOrWhiteSpace(prefix)) return false;
        // Surrounding spaces are ignored, so " EO " is checked as "EO" and passes.
        var p = prefix.Trim();
        // After the blank check, the trimmed length is at least 1, so only the upper bound of 8
        // can fail.
        if (p.Length is < 1 or > 8) return false;
        // Only ASCII letters and digits pass, so a hyphen, an underscore or a full-width letter
        // fails; lowercase passes, and NumberingPeriodKey.Format uppercases it when a number is
        // built.
        return p.All(c => (c is >= 'A' and <= 'Z') || (c is >= 'a' and <= 'z') || (c is >= '0' and <= '9'));
    }

    /// <summary>合法补零位数 3..10。</summary>
    public static bool IsValidSequenceLength(int length) => length is >= 3 and <= 10;
}

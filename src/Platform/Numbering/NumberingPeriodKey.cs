/*
 * Derives the period key that restarts a counter and formats the final number from prefix, period
 * key and zero-padded sequence.
 */
namespace RenraTia.Platform.Numbering;

/// <summary>
/// 按周期划分的计数器 key，以及 parts → 单号的纯格式化出口。
/// </summary>
/// <remarks>
/// 周期 key 让一个业务线的单号流在新周期从头计数；<see cref="NumberingPeriod.None"/> 不带任何周期 token。
/// 格式集中在此处，避免各处各自拼写导致同一业务出现两个独立计数器。
/// </remarks>
public static class NumberingPeriodKey
{
    /// <summary>按周期生成计数器 key；<see cref="NumberingPeriod.None"/> 及其它值返回 <c>"-"</c>。</summary>
    public static string From(NumberingPeriod period, DateTime now) => period switch
    {
        NumberingPeriod.Day => now.ToString("yyyyMMdd"),
        NumberingPeriod.Month => now.ToString("yyyyMM"),
        NumberingPeriod.Year => now.ToString("yyyy"),
        _ => "-",
    };

    /// <summary>
    /// 完整单号 = 大写 prefix ⊕ [periodKey] ⊕ 补零的 value。
    /// 补零只保证至少 sequenceLength 位，超出不截断。
    /// </summary>
    public static string Format(string prefix, NumberingPeriod period, string periodKey, long value, int sequenceLength)
    {
        // For None, the "-" key that From returns is left out, so it never appears in a number.
        var key = period == NumberingPeriod.None ? string.Empty : periodKey;
        // Prefix "eo", value 42 and length 5 give "EO" + key + "00042"; a value of 123456 stays
        // six digits.
        return string.Concat(prefix.ToUpperInvariant(), key, value.ToString().PadLeft(sequenceLength, '0'));
    }
}

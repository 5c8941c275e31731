/*
 * Numbering: the period key that restarts a counter, the number format, and the rule catalog.
 */
using RenraTia.Platform.Numbering;

namespace RenraTia.Tests;

public class NumberingTests
{
    /// <summary>
    /// A fixed instant keeps every period key in these cases deterministic.
    /// </summary>
    private static readonly DateTime Now = new(2026, 12, 5, 13, 45, 0);

    [Fact]
    public void A_catalog_rule_formats_a_number_for_its_period()
    {
        // The ! is needed because Find returns null for codes it does not know.
        var rule = NumberingRuleCatalog.Find(NumberingBizCodes.EnrollmentOrder)!;

        // The number is the rule's prefix, then the day period key, then 42 zero-padded to the
        // rule's sequence length, which gives five digits here.
        var number = NumberingPeriodKey.Format(rule.Prefix, rule.Period, NumberingPeriodKey.From(rule.Period, Now), 42, rule.SequenceLength);

        Assert.Equal("EO2026120500042", number);
    }

    /// <summary>
    /// Both NumberingPeriod.None and an undefined enum value fall through to the "-" placeholder
    /// key.
    /// </summary>
    [Theory]
    [InlineData(NumberingPeriod.Day, "20261205")]
    [InlineData(NumberingPeriod.Month, "202612")]
    [InlineData(NumberingPeriod.Year, "2026")]
    [InlineData(NumberingPeriod.None, "-")]
    [InlineData((NumberingPeriod)9, "-")]
    public void From_gives_the_period_key(NumberingPeriod period, string expected)
    {
        Assert.Equal(expected, NumberingPeriodKey.From(period, Now));
    }

    /// <summary>
    /// Row one: the prefix is uppercased, the "-" key is left out, and 7 is padded to 4 digits. Row
    /// two: 123456 is longer than 4 digits and is kept whole.
    /// </summary>
    [Theory]
    [InlineData("stu", NumberingPeriod.None, "-", 7, 4, "STU0007")]
    [InlineData("ln", NumberingPeriod.Day, "20261205", 123456, 4, "LN20261205123456")]
    public void Format_leaves_out_the_none_key_and_never_cuts_the_sequence(
        string prefix, NumberingPeriod period, string periodKey, long value, int length, string expected)
    {
        Assert.Equal(expected, NumberingPeriodKey.Format(prefix, period, periodKey, value, length));
    }

    /// <summary>
    /// Find matches the business code exactly, so a lowercase spelling of a known code gives null.
    /// </summary>
    [Theory]
    [InlineData("enrollmentorder")]
    [InlineData("Unknown")]
    public void Find_gives_null_for_an_unknown_or_differently_cased_code(string bizCode)
    {
        Assert.Null(NumberingRuleCatalog.Find(bizCode));
    }

    /// <summary>
    /// The prefix is trimmed first. It must then be 1 to 8 ASCII letters or digits, so nine
    /// letters, a hyphen, a full-width letter, blank and null all fail.
    /// </summary>
    [Theory]
    [InlineData(" EO ", true)]
    [InlineData("abc12345", true)]
    [InlineData("ABCDEFGHI", false)]
    [InlineData("E-O", false)]
    [InlineData("Ｅ", false)]
    [InlineData(" ", false)]
    [InlineData(null, false)]
    public void IsValidPrefix_takes_1_to_8_ascii_letters_or_digits(string? prefix, bool expected)
    {
        Assert.Equal(expected, NumberingRuleCatalog.IsValidPrefix(prefix));
    }

    /// <summary>
    /// Both bounds are inclusive: 3 and 10 pass, 2 and 11 fail.
    /// </summary>
    [Theory]
    [InlineData(2, false)]
    [InlineData(3, true)]
    [InlineData(10, true)]
    [InlineData(11, false)]
    public void IsValidSequenceLength_takes_3_to_10(int length, bool expected)
    {
        Assert.Equal(expected, NumberingRuleCatalog.IsValidSequenceLength(length));
    }
}

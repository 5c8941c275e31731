/*
 * Numbering period choices; None is zero and thus the default.
 */
namespace RenraTia.Platform.Numbering;

public enum NumberingPeriod
{
    None = 0,
    Day = 1,
    Month = 2,
    Year = 3
}

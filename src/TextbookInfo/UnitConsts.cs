/*
 * Unit name, short name, title and description limits, where only the name has a minimum (2). The
 * default ordering is Sort ascending, prefixed with "Unit." when requested.
 */
namespace RenraTia.TextbookInfo;

public static class UnitConsts
{
    public const int NameMinLength = 2;
    public const int NameMaxLength = 255;
    public const int ShortNameMaxLength = 255;
    public const int TitleMaxLength = 255;
    public const int DescriptionMaxLength = 500;

    private const string DefaultSorting = "{0}Sort asc";
    public static string GetDefaultSorting(bool withEntityName)
    {
        return string.Format(DefaultSorting, withEntityName ? "Unit." : string.Empty);
    }
}

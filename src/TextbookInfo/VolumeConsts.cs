/*
 * Volume name, short name and description limits, with the name at least two characters;
 * GetDefaultSorting orders by Sort ascending, optionally prefixed with "Volume.".
 */
namespace RenraTia.TextbookInfo;

public static class VolumeConsts
{
    public const int NameMinLength = 2;
    public const int NameMaxLength = 255;
    public const int ShortNameMaxLength = 255;
    public const int DescriptionMaxLength = 500;

    private const string DefaultSorting = "{0}Sort asc";
    public static string GetDefaultSorting(bool withEntityName)
    {
        return string.Format(DefaultSorting, withEntityName ? "Volume." : string.Empty);
    }
}

/*
 * Publishing house name and description limits, with default sorting by Sort ascending;
 * GetDefaultSorting(true) yields "PublishingHouse.Sort asc" and false yields "Sort asc".
 */
namespace RenraTia.TextbookInfo;

public static class PublishingHouseConsts
{
    public const int NameMinLength = 2;
    public const int NameMaxLength = 255;
    public const int DescriptionMaxLength = 500;

    private const string DefaultSorting = "{0}Sort asc";
    public static string GetDefaultSorting(bool withEntityName)
    {
        return string.Format(DefaultSorting, withEntityName ? "PublishingHouse." : string.Empty);
    }
}

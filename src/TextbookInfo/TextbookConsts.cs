/*
 * Field limits for textbooks, including a stage ID of zero to six characters, and default Sort
 * ascending ordering; passing true prefixes the column to give "Textbook.Sort asc".
 */
namespace RenraTia.TextbookInfo;

public static class TextbookConsts
{
    public const int NameMinLength = 2;
    public const int NameMaxLength = 255;
    public const int ShortNameMaxLength = 255;
    public const int DescriptionMaxLength = 500;
    public const int StageIdMinLength = 0;
    public const int StageIdMaxLength = 6;

    private const string DefaultSorting = "{0}Sort asc";
    public static string GetDefaultSorting(bool withEntityName)
    {
        return string.Format(DefaultSorting, withEntityName ? "Textbook." : string.Empty);
    }
}

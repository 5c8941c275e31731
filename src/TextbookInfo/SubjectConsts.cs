/*
 * Subject title and description limits; the default ordering is newest first, so
 * GetDefaultSorting(true) gives "Subject.CreationTime desc" and false gives "CreationTime desc".
 */
namespace RenraTia.TextbookInfo;

public static class SubjectConsts
{
    public const int TitleMinLength = 2;
    public const int TitleMaxLength = 255;
    public const int DescriptionMaxLength = 500;

    private const string DefaultSorting = "{0}CreationTime desc";
    public static string GetDefaultSorting(bool withEntityName)
    {
        return string.Format(DefaultSorting, withEntityName ? "Subject." : string.Empty);
    }
}

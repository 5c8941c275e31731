/*
 * Length bounds for textbook original-text entries plus a default multi-column ordering. Every
 * minimum is zero, so each text field may be empty. GetDefaultSorting fills the same placeholder
 * before every column, so the entity prefix applies to all of them at once.
 */
namespace RenraTia.TextbookInfo;

public static class TextbookOriginalTextConsts
{
    public const int PartNameMinLength = 0;
    public const int PartNameMaxLength = 100;
    public const int TitleMinLength = 0;
    public const int TitleMaxLength = 1000;
    public const int AnswerRequirementsMinLength = 0;
    public const int AnswerRequirementsMaxLength = 100;
    public const int OriginalTextMinLength = 0;
    public const int OriginalTextMaxLength = 255;
    public const int ChineseTextMinLength = 0;
    public const int ChineseTextMaxLength = 5000;
    public const int CreatorMinLength = 0;
    public const int CreatorMaxLength = 30;
    public const int PictureUrl1MinLength = 0;
    public const int PictureUrl1MaxLength = 200;
    public const int PictureUrl2MinLength = 0;
    public const int PictureUrl2MaxLength = 200;
    public const int AudioUrl1MinLength = 0;
    public const int AudioUrl1MaxLength = 200;
    public const int AudioUrl2MinLength = 0;
    public const int AudioUrl2MaxLength = 200;
    public const int RemarkMinLength = 0;
    public const int RemarkMaxLength = 1000;
    public const int EditorMinLength = 0;
    public const int EditorMaxLength = 30;
    public const int AuditorMinLength = 0;
    public const int AuditorMaxLength = 30;
    public const int SGuidMinLength = 0;
    public const int SGuidMaxLength = 50;
    public const int ParentGuidMinLength = 0;
    public const int ParentGuidMaxLength = 50;
    public const int OriginalTextTranslateMinLength = 0;
    public const int OriginalTextTranslateMaxLength = 255;

    /// <summary>
    /// Ordering runs through every listed column in turn, starting with PartName and then Title,
    /// and later columns only break ties left by earlier ones. Non-text columns such as Layer,
    /// PageNo and the timestamps also appear here.
    /// </summary>
    private const string DefaultSorting = "{0}PartName asc,{0}Title asc,{0}AnswerRequirements asc,{0}OriginalText asc,{0}TextSourceId asc,{0}ChineseText asc,{0}ChineseTextSourceId asc,{0}Layer asc,{0}PageNo asc,{0}IsStop asc,{0}IsAudit asc,{0}Creator asc,{0}CreatedTime asc,{0}PictureUrl1 asc,{0}PictureUrl2 asc,{0}AudioUrl1 asc,{0}AudioUrl2 asc,{0}Remark asc,{0}ParentId asc,{0}Editor asc,{0}EditedTime asc,{0}Auditor asc,{0}AuditedTime asc,{0}SGuid asc,{0}ParentGuid asc,{0}OriginalTextTranslate asc";
    public static string GetDefaultSorting(bool withEntityName)
    {
        // With true, each {0} becomes "TextbookOriginalText.", giving
        // "TextbookOriginalText.PartName asc,TextbookOriginalText.Title asc,..."; with false the
        // bare column names remain.
        return string.Format(DefaultSorting, withEntityName ? "TextbookOriginalText." : string.Empty);
    }
}

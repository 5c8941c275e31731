/*
 * Length limits for languages and a cap on the number of languages.
 */
namespace RenraTia.Localization;

public static class LanguageConsts
{
    public const int CultureNameMaxLength = 32;
    public const int DisplayNameMaxLength = 128;
    public const int MaxLanguageCount = 100;
}

/*
 * Error code strings for language management; every code is RenraTia:Localization: followed by the
 * constant's own name, so each code reads the same as the field that holds it.
 */
namespace RenraTia.Localization;

public static class RenraTiaLocalizationErrorCodes
{
    public const string InvalidCultureName = "RenraTia:Localization:InvalidCultureName";
    public const string LanguageAlreadyExists = "RenraTia:Localization:LanguageAlreadyExists";
    public const string LanguageNotFound = "RenraTia:Localization:LanguageNotFound";
    public const string LanguageCountExceeded = "RenraTia:Localization:LanguageCountExceeded";
    public const string AtLeastOneEnabledLanguage = "RenraTia:Localization:AtLeastOneEnabledLanguage";
    public const string InvalidResourceName = "RenraTia:Localization:InvalidResourceName";
}

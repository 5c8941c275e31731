/*
 * Length limits for stored localization texts; a value may hold up to 8192 characters.
 */
namespace RenraTia.Localization;

public static class AppLocalizationTextConsts
{
    public const int ResourceNameMaxLength = 64;
    public const int CultureNameMaxLength = 32;
    public const int NameMaxLength = 256;
    public const int ValueMaxLength = 8192;
}

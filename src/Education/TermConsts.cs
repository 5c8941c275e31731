/*
 * Length limits for a term's name and description.
 */
namespace RenraTia.Education;

public static class TermConsts
{
    public const int NameMaxLength = 64;
    public const int DescriptionMaxLength = 256;
}

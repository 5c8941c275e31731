/*
 * Length limits for instructor fields and the cap on how many subjects one instructor may have.
 */
namespace RenraTia.Education;

public static class InstructorConsts
{
    public const int NameMaxLength = 64;
    public const int PhoneMaxLength = 32;
    public const int SubjectIdsMaxLength = 512;
    public const int SubjectNamesMaxLength = 1024;
    public const int RemarkMaxLength = 256;
    public const int MaxSubjects = 20;
}

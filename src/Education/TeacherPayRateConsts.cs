/*
 * Length limits for teacher pay rate name and remark fields.
 */
namespace RenraTia.Education;

public static class TeacherPayRateConsts
{
    public const int TeacherNameMaxLength = 64;
    public const int CourseNameMaxLength = 128;
    public const int RemarkMaxLength = 256;
}

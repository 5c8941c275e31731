/*
 * Maximum string lengths for course, class and enrollment fields.
 */
namespace RenraTia.Education;

/// <summary>
/// 课程/班级模块校验常量（实体与契约共用，避免口径漂移）。
/// </summary>
public static class CourseConsts
{
    /// <summary>
    /// Course numbers and class numbers share the same 32-character cap.
    /// </summary>
    public const int CourseNoMaxLength = 32;
    public const int NameMaxLength = 128;
    public const int DescriptionMaxLength = 512;

    public const int ClassNoMaxLength = 32;
    public const int TermNameMaxLength = 64;
    public const int ClassroomNameMaxLength = 64;
    public const int TeacherNameMaxLength = 64;
    public const int ClassRemarkMaxLength = 512;

    /// <summary>
    /// Order numbers allow 64 characters, twice the cap on course and class numbers.
    /// </summary>
    public const int OrderNoMaxLength = 64;
    public const int EnrollmentRemarkMaxLength = 256;
}

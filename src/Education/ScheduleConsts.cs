/*
 * Length limits for scheduling text fields, and caps on how many lessons one generation or one
 * calendar query may produce.
 */
namespace RenraTia.Education;

public static class ScheduleConsts
{
    public const int ClassNameMaxLength = 128;
    public const int CourseNameMaxLength = 128;
    public const int TeacherNameMaxLength = 64;
    public const int ClassroomNameMaxLength = 64;
    public const int RuleRemarkMaxLength = 256;
    public const int LessonNoMaxLength = 32;
    public const int LessonRemarkMaxLength = 256;
    /// <summary>
    /// Holiday names share the 64-character cap used for teacher and classroom names.
    /// </summary>
    public const int HolidayNameMaxLength = 64;

    /// <summary>单次批量生成最多 500 节课。</summary>
    public const int MaxLessonsPerGeneration = 500;
    /// <summary>日历视图最多返回 2000 节课（防止月/周视图数据过大）。</summary>
    public const int MaxCalendarLessons = 2000;
}

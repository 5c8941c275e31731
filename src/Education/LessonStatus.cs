/*
 * Lesson states; Pending is zero, so it is the default value.
 */
namespace RenraTia.Education;

public enum LessonStatus
{
    Pending = 0,
    Completed = 1,
    Cancelled = 2
}

/*
 * Units in which teacher pay is settled, numbered from 1; zero names none.
 */
namespace RenraTia.Education;

/// <summary>课酬结算单位。
/// PerLesson：按课时（固定金额）
/// PerHour：按课时时长（课时数 × 时薪）
/// PerStudentLesson：按学生课节（学生数 × 单价）
/// </summary>
public enum TeacherPayRateType
{
    PerLesson = 1,
    PerHour = 2,
    PerStudentLesson = 3
}

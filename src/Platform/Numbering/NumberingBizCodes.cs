/*
 * Business codes naming each kind of numbered document; each value is the same as its constant's
 * name.
 */
namespace RenraTia.Platform.Numbering;

public static class NumberingBizCodes
{
    public const string SubscriptionOrder = "SubscriptionOrder";
    public const string ReviewTicket = "ReviewTicket";
    public const string Student = "Student";
    public const string Course = "Course";
    public const string CourseClass = "CourseClass";
    public const string Lesson = "Lesson";
    public const string ConsumptionAdjust = "ConsumptionAdjust";
    /// <summary>
    /// Enrollment orders and refunds have their own codes, separate from subscription orders.
    /// </summary>
    public const string EnrollmentOrder = "EnrollmentOrder";
    public const string EnrollmentRefund = "EnrollmentRefund";
}

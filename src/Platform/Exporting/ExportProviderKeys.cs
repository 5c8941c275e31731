/*
 * Kebab-case keys naming each export provider, covering platform data, enrollment finance,
 * students and education reports.
 */
namespace RenraTia.Platform.Exporting;

public static class ExportProviderKeys
{
    public const string Tenants = "tenants";
    public const string AuditLogs = "audit-logs";
    public const string MessageLogs = "message-logs";
    public const string SubscriptionOrders = "subscription-orders";
    /// <summary>
    /// Enrollment finance exports are split into receivables, received, arrears and refunds, each
    /// with its own key.
    /// </summary>
    public const string EnrollmentReceivables = "enrollment-receivables";
    public const string EnrollmentReceived = "enrollment-received";
    public const string EnrollmentArrears = "enrollment-arrears";
    public const string EnrollmentRefunds = "enrollment-refunds";
    public const string Students = "students";
    public const string EducationTeacherPay = "education-teacher-pay";
    public const string EducationClassFill = "education-class-fill";
    public const string EducationRenewal = "education-renewal";
}

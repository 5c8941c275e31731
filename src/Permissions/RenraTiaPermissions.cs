/*
 * Declares the permission name strings for the RenraTia group, one nested class per feature area.
 * Every name is built by const concatenation starting from GroupName, so each value is fixed at
 * compile time and embedded in referencing assemblies. Most areas follow one pattern: Default is
 * "RenraTia." plus the area name, and each child permission appends a dot and an action to
 * Default. ABP persists permission grants by name, so changing any of these strings separates
 * existing grants from the renamed permission. Areas that declare only Default have no child names
 * here.
 */
namespace RenraTia.Permissions;

public static class RenraTiaPermissions
{
    /// <summary>
    /// Root of every name below; changing it renames every permission in the class at once.
    /// </summary>
    public const string GroupName = "RenraTia";

    /// <summary>
    /// This area has no Default constant. All six names sit side by side under
    /// "RenraTia.TenantProfiles"; for example, View is "RenraTia.TenantProfiles.View".
    /// </summary>
    public static class TenantProfiles
    {
        public const string View = GroupName + ".TenantProfiles.View";
        public const string Manage = GroupName + ".TenantProfiles.Manage";
        public const string Provision = GroupName + ".TenantProfiles.Provision";
        public const string Migrate = GroupName + ".TenantProfiles.Migrate";
        public const string Destructive = GroupName + ".TenantProfiles.Destructive";
        public const string Impersonate = GroupName + ".TenantProfiles.Impersonate";

        /// <summary>
        /// Lists the six names in declaration order for callers that need the whole set. A name
        /// added to this class is not part of All unless it is also listed here.
        /// </summary>
        public static readonly string[] All =
        [
            View,
            Manage,
            Provision,
            Migrate,
            Destructive,
            Impersonate
        ];
    }

    public static class AiSettings
    {
        public const string Default = GroupName + ".AiSettings";
    }

    /// <summary>
    /// Like AiSettings above, this area declares only Default, which is "RenraTia.ApiCallLogs".
    /// </summary>
    public static class ApiCallLogs
    {
        public const string Default = GroupName + ".ApiCallLogs";
    }

    /// <summary>
    /// Children use Default as their base, so ResetSecret resolves to
    /// "RenraTia.ApiClients.ResetSecret".
    /// </summary>
    public static class ApiClients
    {
        public const string Default = GroupName + ".ApiClients";
        public const string Create = Default + ".Create";
        public const string Edit = Default + ".Edit";
        public const string Delete = Default + ".Delete";
        public const string ResetSecret = Default + ".ResetSecret";
    }

    /// <summary>
    /// Submit and Manage are separate children: "RenraTia.Attendances.Submit" and
    /// "RenraTia.Attendances.Manage".
    /// </summary>
    public static class Attendances
    {
        public const string Default = GroupName + ".Attendances";
        public const string Submit = Default + ".Submit";
        public const string Manage = Default + ".Manage";
    }

    public static class AuditLogs
    {
        public const string Default = GroupName + ".AuditLogs";
    }

    /// <summary>
    /// Manage expands to "RenraTia.BillingReconciliation.Manage".
    /// </summary>
    public static class BillingReconciliation
    {
        public const string Default = GroupName + ".BillingReconciliation";
        public const string Manage = Default + ".Manage";
    }

    public static class Caches
    {
        public const string Default = GroupName + ".Caches";
        public const string Manage = Default + ".Manage";
    }

    /// <summary>
    /// Generate is "RenraTia.CodeGenerator.Generate".
    /// </summary>
    public static class CodeGenerator
    {
        public const string Default = GroupName + ".CodeGenerator";
        public const string Generate = Default + ".Generate";
    }

    public static class Consumptions
    {
        public const string Default = GroupName + ".Consumptions";
        public const string Manage = Default + ".Manage";
    }

    public static class ContentPublish
    {
        public const string Default = GroupName + ".ContentPublish";
        public const string Manage = Default + ".Manage";
    }

    /// <summary>
    /// Uses the shared Create/Edit/Delete suffixes, for example "RenraTia.CourseClasses.Create".
    /// Courses below repeats them under its own Default.
    /// </summary>
    public static class CourseClasses
    {
        public const string Default = GroupName + ".CourseClasses";
        public const string Create = Default + ".Create";
        public const string Edit = Default + ".Edit";
        public const string Delete = Default + ".Delete";
    }

    public static class Courses
    {
        public const string Default = GroupName + ".Courses";
        public const string Create = Default + ".Create";
        public const string Edit = Default + ".Edit";
        public const string Delete = Default + ".Delete";
    }

    /// <summary>
    /// ViewPlain is "RenraTia.DataMasking.ViewPlain", a child name distinct from Default.
    /// </summary>
    public static class DataMasking
    {
        public const string Default = GroupName + ".DataMasking";
        public const string ViewPlain = Default + ".ViewPlain";
    }

    public static class DataScopes
    {
        public const string Default = GroupName + ".DataScopes";
        public const string Manage = Default + ".Manage";
    }

    /// <summary>
    /// DatabaseDiff and EducationDashboard each define only Default.
    /// </summary>
    public static class DatabaseDiff
    {
        public const string Default = GroupName + ".DatabaseDiff";
    }

    public static class EducationDashboard
    {
        public const string Default = GroupName + ".EducationDashboard";
    }

    /// <summary>
    /// TeacherPay is "RenraTia.EducationReports.TeacherPay", one level below Default.
    /// </summary>
    public static class EducationReports
    {
        public const string Default = GroupName + ".EducationReports";

        public const string TeacherPay = Default + ".TeacherPay";
    }

    /// <summary>
    /// Four actions sit beyond Default: Create, Pay, Cancel and Refund; for example, Refund is
    /// "RenraTia.EnrollmentOrders.Refund".
    /// </summary>
    public static class EnrollmentOrders
    {
        public const string Default = GroupName + ".EnrollmentOrders";
        public const string Create = Default + ".Create";
        public const string Pay = Default + ".Pay";
        public const string Cancel = Default + ".Cancel";
        public const string Refund = Default + ".Refund";
    }

    /// <summary>
    /// Enroll is "RenraTia.Enrollments.Enroll". This area has no Delete child.
    /// </summary>
    public static class Enrollments
    {
        public const string Default = GroupName + ".Enrollments";
        public const string Enroll = Default + ".Enroll";
        public const string Edit = Default + ".Edit";
    }

    public static class ExportCenter
    {
        public const string Default = GroupName + ".ExportCenter";
        public const string Manage = Default + ".Manage";
    }

    public static class FieldSecurity
    {
        public const string Default = GroupName + ".FieldSecurity";
        public const string Manage = Default + ".Manage";
    }

    /// <summary>
    /// Only Upload and Delete are declared as children here; there is no Edit.
    /// </summary>
    public static class FileManager
    {
        public const string Default = GroupName + ".FileManager";
        public const string Upload = Default + ".Upload";
        public const string Delete = Default + ".Delete";
    }

    /// <summary>
    /// A separate area from FileManager, with the single name "RenraTia.FileStorage".
    /// </summary>
    public static class FileStorage
    {
        public const string Default = GroupName + ".FileStorage";
    }

    public static class Imports
    {
        public const string Default = GroupName + ".Imports";
    }

    /// <summary>
    /// This area has no Default. Its only name, "RenraTia.InstructorPortal.Access", is built from
    /// GroupName directly.
    /// </summary>
    public static class InstructorPortal
    {
        public const string Access = GroupName + ".InstructorPortal.Access";
    }

    /// <summary>
    /// Manage is "RenraTia.Instructors.Manage", which lies under a different area from
    /// InstructorPortal.Access.
    /// </summary>
    public static class Instructors
    {
        public const string Default = GroupName + ".Instructors";
        public const string Manage = Default + ".Manage";
    }

    public static class InvoiceOcrSettings
    {
        public const string Default = GroupName + ".InvoiceOcrSettings";
    }

    public static class InvoiceRequests
    {
        public const string Default = GroupName + ".InvoiceRequests";
        public const string Manage = Default + ".Manage";
    }

    public static class Languages
    {
        public const string Default = GroupName + ".Languages";
        public const string Manage = Default + ".Manage";
    }

    public static class LessonReviews
    {
        public const string Default = GroupName + ".LessonReviews";
        public const string Manage = Default + ".Manage";
    }

    public static class LoginSessions
    {
        public const string Default = GroupName + ".LoginSessions";
    }

    public static class Maintenance
    {
        public const string Default = GroupName + ".Maintenance";
        public const string Manage = Default + ".Manage";
    }

    public static class MessageLogs
    {
        public const string Default = GroupName + ".MessageLogs";
        public const string Manage = Default + ".Manage";
    }

    /// <summary>
    /// Adds Send to the Create/Edit/Delete suffixes: "RenraTia.MessageTemplates.Send".
    /// </summary>
    public static class MessageTemplates
    {
        public const string Default = GroupName + ".MessageTemplates";
        public const string Create = Default + ".Create";
        public const string Edit = Default + ".Edit";
        public const string Delete = Default + ".Delete";
        public const string Send = Default + ".Send";
    }

    /// <summary>
    /// MyInvoices, MyReviews and MySubscription each define only Default, for example
    /// "RenraTia.MySubscription".
    /// </summary>
    public static class MyInvoices
    {
        public const string Default = GroupName + ".MyInvoices";
    }

    public static class MyReviews
    {
        public const string Default = GroupName + ".MyReviews";
    }

    public static class MySubscription
    {
        public const string Default = GroupName + ".MySubscription";
    }

    /// <summary>
    /// Publish is "RenraTia.Notices.Publish" and sits alongside Create, Edit and Delete.
    /// </summary>
    public static class Notices
    {
        public const string Default = GroupName + ".Notices";
        public const string Create = Default + ".Create";
        public const string Edit = Default + ".Edit";
        public const string Delete = Default + ".Delete";
        public const string Publish = Default + ".Publish";
    }

    public static class NumberingRules
    {
        public const string Default = GroupName + ".NumberingRules";
    }

    /// <summary>
    /// ForceLogout is "RenraTia.OnlineUsers.ForceLogout".
    /// </summary>
    public static class OnlineUsers
    {
        public const string Default = GroupName + ".OnlineUsers";
        public const string ForceLogout = Default + ".ForceLogout";
    }

    /// <summary>
    /// ManageMembers is "RenraTia.OrganizationUnits.ManageMembers", a name separate from Edit.
    /// </summary>
    public static class OrganizationUnits
    {
        public const string Default = GroupName + ".OrganizationUnits";
        public const string Create = Default + ".Create";
        public const string Edit = Default + ".Edit";
        public const string Delete = Default + ".Delete";
        public const string ManageMembers = Default + ".ManageMembers";
    }

    public static class PermissionCatalog
    {
        public const string Default = GroupName + ".PermissionCatalog";
    }

    public static class Positions
    {
        public const string Default = GroupName + ".Positions";
        public const string Create = Default + ".Create";
        public const string Edit = Default + ".Edit";
        public const string Delete = Default + ".Delete";
    }

    public static class PublishingHouses
    {
        public const string Default = GroupName + ".PublishingHouses";
        public const string Create = Default + ".Create";
        public const string Edit = Default + ".Edit";
        public const string Delete = Default + ".Delete";
    }

    public static class Reviews
    {
        public const string Default = GroupName + ".Reviews";
        public const string Manage = Default + ".Manage";
    }

    /// <summary>
    /// Run is "RenraTia.ScheduledJobs.Run", a fifth name beside Default and the Create/Edit/Delete
    /// suffixes.
    /// </summary>
    public static class ScheduledJobs
    {
        public const string Default = GroupName + ".ScheduledJobs";
        public const string Create = Default + ".Create";
        public const string Edit = Default + ".Edit";
        public const string Delete = Default + ".Delete";
        public const string Run = Default + ".Run";
    }

    public static class Schedules
    {
        public const string Default = GroupName + ".Schedules";
        public const string Manage = Default + ".Manage";
    }

    /// <summary>
    /// SecurityLogs, SecuritySettings and SmsSettings each define only Default.
    /// </summary>
    public static class SecurityLogs
    {
        public const string Default = GroupName + ".SecurityLogs";
    }

    public static class SecuritySettings
    {
        public const string Default = GroupName + ".SecuritySettings";
    }

    public static class SmsSettings
    {
        public const string Default = GroupName + ".SmsSettings";
    }

    public static class StudentLeaves
    {
        public const string Default = GroupName + ".StudentLeaves";
        public const string Manage = Default + ".Manage";
    }

    /// <summary>
    /// Like InstructorPortal, this area has no Default; its single name is
    /// "RenraTia.StudentPortal.Access".
    /// </summary>
    public static class StudentPortal
    {
        public const string Access = GroupName + ".StudentPortal.Access";
    }

    public static class Students
    {
        public const string Default = GroupName + ".Students";
        public const string Create = Default + ".Create";
        public const string Edit = Default + ".Edit";
        public const string Delete = Default + ".Delete";
    }

    public static class Subjects
    {
        public const string Default = GroupName + ".Subjects";
        public const string Create = Default + ".Create";
        public const string Edit = Default + ".Edit";
        public const string Delete = Default + ".Delete";
    }

    public static class SubscriptionOrders
    {
        public const string Default = GroupName + ".SubscriptionOrders";
        public const string Manage = Default + ".Manage";
    }

    /// <summary>
    /// Names use SysDictDatas as written, for example "RenraTia.SysDictDatas.Create".
    /// </summary>
    public static class SysDictDatas
    {
        public const string Default = GroupName + ".SysDictDatas";
        public const string Create = Default + ".Create";
        public const string Edit = Default + ".Edit";
        public const string Delete = Default + ".Delete";
    }

    /// <summary>
    /// Same Create/Edit/Delete suffixes under "RenraTia.SysDictTypes".
    /// </summary>
    public static class SysDictTypes
    {
        public const string Default = GroupName + ".SysDictTypes";
        public const string Create = Default + ".Create";
        public const string Edit = Default + ".Edit";
        public const string Delete = Default + ".Delete";
    }

    public static class SystemLogs
    {
        public const string Default = GroupName + ".SystemLogs";
    }

    public static class SystemMonitor
    {
        public const string Default = GroupName + ".SystemMonitor";
    }

    public static class TenantCodeSettings
    {
        public const string Default = GroupName + ".TenantCodeSettings";
    }

    /// <summary>
    /// TenantDatabases, TenantDomains, TenantEditions, TenantSubscriptions and TenantTextbookGrants
    /// each pair Default with a single Manage child, for example "RenraTia.TenantDomains.Manage".
    /// </summary>
    public static class TenantDatabases
    {
        public const string Default = GroupName + ".TenantDatabases";
        public const string Manage = Default + ".Manage";
    }

    public static class TenantDomains
    {
        public const string Default = GroupName + ".TenantDomains";
        public const string Manage = Default + ".Manage";
    }

    public static class TenantEditions
    {
        public const string Default = GroupName + ".TenantEditions";
        public const string Manage = Default + ".Manage";
    }

    public static class TenantSubscriptions
    {
        public const string Default = GroupName + ".TenantSubscriptions";
        public const string Manage = Default + ".Manage";
    }

    public static class TenantTextbookGrants
    {
        public const string Default = GroupName + ".TenantTextbookGrants";
        public const string Manage = Default + ".Manage";
    }

    public static class Terms
    {
        public const string Default = GroupName + ".Terms";
        public const string Create = Default + ".Create";
        public const string Edit = Default + ".Edit";
        public const string Delete = Default + ".Delete";
    }

    public static class Textbooks
    {
        public const string Default = GroupName + ".Textbooks";
        public const string Create = Default + ".Create";
        public const string Edit = Default + ".Edit";
        public const string Delete = Default + ".Delete";
    }

    /// <summary>
    /// ResetOthers is "RenraTia.TwoFactor.ResetOthers".
    /// </summary>
    public static class TwoFactor
    {
        public const string Default = GroupName + ".TwoFactor";
        public const string ResetOthers = Default + ".ResetOthers";
    }

    public static class Units
    {
        public const string Default = GroupName + ".Units";
        public const string Create = Default + ".Create";
        public const string Edit = Default + ".Edit";
        public const string Delete = Default + ".Delete";
    }

    public static class Volumes
    {
        public const string Default = GroupName + ".Volumes";
        public const string Create = Default + ".Create";
        public const string Edit = Default + ".Edit";
        public const string Delete = Default + ".Delete";
    }

    /// <summary>
    /// From AiSettings onward the areas follow ordinal, case-sensitive order of class name, which
    /// puts DataScopes before DatabaseDiff; this is the last of them.
    /// </summary>
    public static class WeChatMpSettings
    {
        public const string Default = GroupName + ".WeChatMpSettings";
    }
}

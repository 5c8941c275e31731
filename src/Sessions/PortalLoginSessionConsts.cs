/*
 * Length limits for portal login session records plus the canonical portal and result values;
 * NormalizePortal reduces any input to one of the three portal names.
 */
namespace RenraTia.Sessions;

/// <summary>
/// 门户登录在线会话监控字段与枚举常量。
/// </summary>
public static class PortalLoginSessionConsts
{
    public const int UserNameMaxLength = 256;
    public const int PortalMaxLength = 16;
    public const int ResultMaxLength = 16;
    public const int ClientIpAddressMaxLength = 64;
    public const int BrowserInfoMaxLength = 512;
    public const int CloseReasonMaxLength = 16;
    public const int FailReasonMaxLength = 256;

    public const string PortalAdmin = "Admin";
    public const string PortalTeacher = "Teacher";
    public const string PortalStudent = "Student";

    public const string ResultSuccess = "Success";
    public const string ResultFailed = "Failed";

    /// <summary>
    /// Matching is case-insensitive after trimming and returns the constant's own casing, so "
    /// teacher " gives "Teacher"; blank input or any other value falls back to Admin.
    /// </summary>
    public static string NormalizePortal(string? portal)
    {
        if (string.IsNullOrWhiteSpace(portal))
        {
            return PortalAdmin;
        }

        var value = portal.Trim();
        if (value.Equals(PortalTeacher, StringComparison.OrdinalIgnoreCase))
        {
            return PortalTeacher;
        }

        if (value.Equals(PortalStudent, StringComparison.OrdinalIgnoreCase))
        {
            return PortalStudent;
        }

        return PortalAdmin;
    }
}

/*
 * Defines the tenant role name constants, the subset counted as static tenant roles, and a Chinese
 * display label for each known role.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RenraTia.Identity;

/// <summary>
/// 机构内核创建的租户静态角色（见设计文档 §7.3）。
/// </summary>
public static class RenraTiaRoles
{
    public const string Admin = "admin";

    public const string Instructor = "instructor";

    public const string Student = "student";

    public const string CampusAdmin = "campus-admin";

    public static readonly IReadOnlyList<string> TenantStaticRoles =
    [
        Instructor,
        Student,
        CampusAdmin
    ];

    /// <summary>
    /// Admin is not in TenantStaticRoles, so "admin" returns false. Matching ignores case, and null
    /// or blank names return false.
    /// </summary>
    public static bool IsTenantStaticRole(string? roleName)
        => !string.IsNullOrWhiteSpace(roleName) && TenantStaticRoles.Contains(roleName, StringComparer.OrdinalIgnoreCase);

    public static string GetDisplayName(string? roleName)
    {
        // Lower-casing lets "Student" match the student arm. An unknown name comes back in its
        // original casing, and null comes back as an empty string.
        return roleName?.ToLowerInvariant() switch
        {
            Admin => "机构管理员",
            Instructor => "教师",
            Student => "学生",
            CampusAdmin => "校区管理员",
            _ => roleName ?? string.Empty
        };
    }
}

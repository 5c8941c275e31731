/*
 * Audiences a notice can target; All is zero, the default.
 */
namespace RenraTia.Platform;

public enum NoticeTargetType
{
    All = 0,
    User = 1,
    Role = 2,
    OrganizationUnit = 3
}

/*
 * Length limits for field security rules keyed by entity, field and role.
 */
namespace RenraTia.Security;

public static class FieldSecurityConsts
{
    public const int EntityMaxLength = 64;
    public const int FieldMaxLength = 64;
    public const int RoleNameMaxLength = 256;
}

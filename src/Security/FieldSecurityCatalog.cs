/*
 * Lists the entity fields treated as protected: student phone and email, and guardian phone.
 * IsKnown does an exact, case-sensitive match on both the entity and the field name.
 */
namespace RenraTia.Security;

/// <summary>
/// 字段级密级目录。
/// </summary>
public static class FieldSecurityCatalog
{
    public const string StudentEntity = "Student";
    public const string GuardianEntity = "Guardian";

    public static readonly IReadOnlyList<FieldSecurityField> All =
    [
        new(StudentEntity, "Phone"),
        new(StudentEntity, "Email"),
        new(GuardianEntity, "Phone")
    ];

    public static bool IsKnown(string entity, string field)
    {
        return All.Any(x => x.Entity == entity && x.Field == field);
    }
}

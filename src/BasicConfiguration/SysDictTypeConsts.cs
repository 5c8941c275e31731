/*
 * Column length limits and the default ORDER BY text for dictionary type rows, built the same way
 * as for dictionary data.
 */
namespace RenraTia.BasicConfiguration;

public static class SysDictTypeConsts
{
    private const string DefaultSorting = "{0}ParentId asc,{0}dictName asc,{0}dictType asc,{0}status asc,{0}type asc,{0}remark asc,{0}customSql asc";

    public const int dictNameMinLength = 0;
    public const int dictNameMaxLength = 100;
    public const int dictTypeMinLength = 0;
    public const int dictTypeMaxLength = 100;
    public const int statusMinLength = 0;
    public const int statusMaxLength = 1;
    public const int typeMinLength = 0;
    public const int typeMaxLength = 20;
    public const int remarkMinLength = 0;
    public const int remarkMaxLength = 500;
    public const int customSqlMinLength = 0;
    public const int customSqlMaxLength = 500;

    public static string GetDefaultSorting(bool withEntityName)
    {
        // Example: true gives "SysDictType.ParentId asc,SysDictType.dictName asc,…" and false
        // leaves the names unqualified.
        return string.Format(DefaultSorting, withEntityName ? "SysDictType." : string.Empty);
    }
}

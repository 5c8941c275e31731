/*
 * Column length limits and the default ORDER BY text for dictionary data rows. GetDefaultSorting
 * fills the {0} slot before every column, either with the SysDictData. qualifier or with nothing.
 */
namespace RenraTia.BasicConfiguration;

public static class SysDictDataConsts
{
    private const string DefaultSorting = "{0}ParentId asc,{0}dictSort asc,{0}dictLabel asc,{0}dictValue asc,{0}dictType asc,{0}cssClass asc,{0}listClass asc,{0}isDefault asc,{0}status asc,{0}remark asc,{0}langKey asc";

    public const int dictLabelMinLength = 0;
    public const int dictLabelMaxLength = 100;
    public const int dictValueMinLength = 0;
    public const int dictValueMaxLength = 100;
    public const int dictTypeMinLength = 0;
    public const int dictTypeMaxLength = 100;
    public const int cssClassMinLength = 0;
    public const int cssClassMaxLength = 100;
    public const int listClassMinLength = 0;
    public const int listClassMaxLength = 100;
    public const int isDefaultMinLength = 0;
    /// <summary>
    /// isDefault and status each allow one character.
    /// </summary>
    public const int isDefaultMaxLength = 1;
    public const int statusMinLength = 0;
    public const int statusMaxLength = 1;
    public const int remarkMinLength = 0;
    public const int remarkMaxLength = 500;
    public const int langKeyMinLength = 0;
    public const int langKeyMaxLength = 50;

    public static string GetDefaultSorting(bool withEntityName)
    {
        // Example: true gives "SysDictData.ParentId asc,SysDictData.dictSort asc,…" and false
        // gives "ParentId asc,dictSort asc,…". Every column in the list sorts ascending.
        return string.Format(DefaultSorting, withEntityName ? "SysDictData." : string.Empty);
    }
}

/*
 * Data scope kinds, numbered from 1, so zero names no scope.
 */
namespace RenraTia.Platform;

public enum DataScopeType
{
    All = 1,
    DepartmentAndChildren = 2,
    Department = 3,
    Self = 4
}

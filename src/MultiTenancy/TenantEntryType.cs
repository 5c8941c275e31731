/*
 * Entry kinds for a tenant; Admin is zero and thus the default.
 */
namespace RenraTia.MultiTenancy;

public enum TenantEntryType
{
    Admin = 0,
    Teacher = 1,
    Student = 2,
    Public = 3,
    OwnDomain = 4
}

/*
 * Quota resource kinds, numbered from 1, so zero names none.
 */
namespace RenraTia.Platform;

public enum QuotaResource
{
    Users = 1,
    Storage = 2,
    Textbooks = 3,
    OrganizationUnits = 4
}

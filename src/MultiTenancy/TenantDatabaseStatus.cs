/*
 * Provisioning states of a tenant database; NotConfigured is the zero default.
 */
namespace RenraTia.MultiTenancy;

public enum TenantDatabaseStatus
{
    NotConfigured = 0,
    Provisioning = 1,
    Ready = 2,
    Failed = 3,
    Retired = 4
}

/*
 * Scopes for tenant branding; LoginOnly is zero and thus the default.
 */
namespace RenraTia.MultiTenancy;

public enum TenantBrandScope
{
    LoginOnly = 0,
    AllPages = 1,
    IncludePublicWhiteLabel = 2
}

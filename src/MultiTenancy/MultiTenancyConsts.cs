/*
 * Application-wide switch for ABP multi-tenancy, fixed on as a compile-time constant.
 */

namespace RenraTia.MultiTenancy;

public static class MultiTenancyConsts
{
    /// <summary>
    /// Enable or disable multi-tenancy at entire application.
    /// Default: true
    /// </summary>
    public const bool IsEnabled = true;
}

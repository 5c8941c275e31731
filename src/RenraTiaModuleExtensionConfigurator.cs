/*
 * Registers object extensions exactly once: Configure runs both steps inside a OneTimeRunner, so
 * later calls do nothing. Only the extra-properties step adds anything, a string property on
 * tenants.
 */
using Volo.Abp.ObjectExtending;
using Volo.Abp.ObjectExtending.Modularity;
using Volo.Abp.TenantManagement;
using Volo.Abp.Threading;

namespace RenraTia;

public static class RenraTiaModuleExtensionConfigurator
{
    private static readonly OneTimeRunner OneTimeRunner = new OneTimeRunner();

    public static void Configure()
    {
        OneTimeRunner.Run(() =>
        {
            ConfigureExistingProperties();
            ConfigureExtraProperties();
        });
    }

    private static void ConfigureExistingProperties()
    {
    }

    private static void ConfigureExtraProperties()
    {
        ObjectExtensionManager.Instance
            .Modules()
            .ConfigureTenantManagement(tenantManagement =>
            {
                tenantManagement.ConfigureTenant(tenant =>
                {
                    // Adds or replaces the tenant extra property "Code" and limits it to 16
                    // characters with StringLength; AddOrUpdate keeps a repeated registration from
                    // duplicating it.
                    tenant.AddOrUpdateProperty<string>("Code", property =>
                    {
                        property.Attributes.Add(new System.ComponentModel.DataAnnotations.StringLengthAttribute(16));
                    });
                });
            });
    }
}

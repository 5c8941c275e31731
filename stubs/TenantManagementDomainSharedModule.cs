/*
 * Stand-in for the ABP package Volo.Abp.TenantManagement.Domain.Shared, which the registry here
 * does not serve: an empty module for RenraTiaDomainSharedModule's DependsOn list, and the
 * extension entry points that configure the tenant entity under the TenantManagement module.
 */
using Volo.Abp.Modularity;
using Volo.Abp.ObjectExtending.Modularity;

namespace Volo.Abp.TenantManagement;

public class AbpTenantManagementDomainSharedModule : AbpModule
{
}

public class TenantManagementModuleExtensionConfiguration : ModuleExtensionConfiguration
{
    public const string ModuleName = "TenantManagement";
    public const string TenantEntityName = "Tenant";

    public TenantManagementModuleExtensionConfiguration ConfigureTenant(
        Action<EntityExtensionConfiguration> configureAction)
    {
        if (!Entities.TryGetValue(TenantEntityName, out var tenant))
        {
            tenant = new EntityExtensionConfiguration();
            Entities[TenantEntityName] = tenant;
        }

        configureAction(tenant);
        return this;
    }
}

public static class TenantManagementModuleExtensionConfigurationDictionaryExtensions
{
    public static ModuleExtensionConfigurationDictionary ConfigureTenantManagement(
        this ModuleExtensionConfigurationDictionary modules,
        Action<TenantManagementModuleExtensionConfiguration> configureAction)
    {
        if (!modules.TryGetValue(TenantManagementModuleExtensionConfiguration.ModuleName, out var module))
        {
            module = new TenantManagementModuleExtensionConfiguration();
            modules[TenantManagementModuleExtensionConfiguration.ModuleName] = module;
        }

        configureAction((TenantManagementModuleExtensionConfiguration)module);
        return modules;
    }
}

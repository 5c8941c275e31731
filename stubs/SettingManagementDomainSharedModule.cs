/*
 * Stand-in for the ABP package Volo.Abp.SettingManagement.Domain.Shared, which the registry here does not
 * serve: an empty module, so that RenraTiaDomainSharedModule's DependsOn list loads.
 */
using Volo.Abp.Modularity;

namespace Volo.Abp.SettingManagement;

public class AbpSettingManagementDomainSharedModule : AbpModule
{
}

/*
 * Stand-in for the ABP package Volo.Abp.BackgroundJobs.Domain.Shared, which the registry here does not
 * serve: an empty module, so that RenraTiaDomainSharedModule's DependsOn list loads.
 */
using Volo.Abp.Modularity;

namespace Volo.Abp.BackgroundJobs;

public class AbpBackgroundJobsDomainSharedModule : AbpModule
{
}

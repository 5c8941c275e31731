/*
 * Starts RenraTiaDomainSharedModule under ABP and prints what its configuration set up: the
 * localization resource, the languages, the error-code mapping, the embedded file set and the
 * tenant extension property.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using RenraTia;
using Volo.Abp;
using Volo.Abp.Localization;
using Volo.Abp.Localization.ExceptionHandling;
using Volo.Abp.ObjectExtending;
using Volo.Abp.VirtualFileSystem;

// Building the application from RenraTiaDomainSharedModule also loads every module in its
// DependsOn list. The using disposes the application if a later line throws before ShutdownAsync
// is reached.
using var application = await AbpApplicationFactory.CreateAsync<RenraTiaDomainSharedModule>();
// Initialization runs before any options are resolved from the service provider below.
await application.InitializeAsync();
var services = application.ServiceProvider;

var localization = services.GetRequiredService<IOptions<AbpLocalizationOptions>>().Value;
// The key is the name from the resource type's LocalizationResourceName attribute, or its full
// type name when it has none. The indexer throws KeyNotFoundException if the module registered no
// resource under "RenraTia".
var resource = localization.Resources["RenraTia"];
Console.WriteLine($"Resource: {resource.ResourceName}, default culture {resource.DefaultCultureName}");
Console.WriteLine($"  base types: {string.Join(", ", resource.BaseResourceTypes.Select(x => x.Name))}");
Console.WriteLine($"  JSON path: {string.Join(", ", resource.VirtualJsonPaths)}");
// DefaultResourceType is nullable, so an unset default prints as an empty string instead of
// throwing.
Console.WriteLine($"  default resource: {localization.DefaultResourceType?.Name}");
Console.WriteLine($"Languages ({localization.Languages.Count}): {string.Join(", ", localization.Languages.Select(x => x.CultureName))}");

var exceptions = services.GetRequiredService<IOptions<AbpExceptionLocalizationOptions>>().Value;
// MapCodeNamespace overwrites an existing key, so each error-code namespace prints once, showing
// the last type mapped to it.
foreach (var mapping in exceptions.ErrorCodeNamespaceMappings)
{
    Console.WriteLine($"Error codes: {mapping.Key} -> {mapping.Value.Name}");
}

var fileSystem = services.GetRequiredService<IOptions<AbpVirtualFileSystemOptions>>().Value;
// FileSets holds assemblies, and GetName().Name gives each one's simple name. An assembly added
// twice would print twice.
Console.WriteLine($"Embedded file sets: {string.Join(", ", fileSystem.FileSets.Select(x => x.GetName().Name))}");

// This reads the process-wide ObjectExtensionManager.Instance. Each of the three indexers throws
// KeyNotFoundException if the module, entity or property was never configured.
var code = ObjectExtensionManager.Instance.Modules()["TenantManagement"].Entities["Tenant"].Properties["Code"];
// Single throws unless the property carries exactly one StringLengthAttribute.
var stringLength = code.Attributes.OfType<StringLengthAttribute>().Single();
Console.WriteLine($"Tenant property: {code.Name} ({code.Type.Name}), StringLength {stringLength.MaximumLength}");

await application.ShutdownAsync();

/*
 * Boots RenraTiaDomainSharedModule under ABP and checks what it configures: the localization
 * resource and its JSON texts, the languages, the error-code mapping, the embedded file set and
 * the tenant extension property.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using RenraTia.Localization;
using RenraTia.Platform.SavedViews;
using Volo.Abp;
using Volo.Abp.Localization;
using Volo.Abp.Localization.ExceptionHandling;
using Volo.Abp.ObjectExtending;
using Volo.Abp.ObjectExtending.Modularity;
using Volo.Abp.Validation.Localization;
using Volo.Abp.VirtualFileSystem;

namespace RenraTia.Tests;

public class RenraTiaDomainSharedModuleTests
{
    [Fact]
    public async Task Module_configures_localization_error_codes_files_and_tenant_extension()
    {
        using var application = await AbpApplicationFactory.CreateAsync<RenraTiaDomainSharedModule>();
        await application.InitializeAsync();
        var services = application.ServiceProvider;

        var localization = services.GetRequiredService<IOptions<AbpLocalizationOptions>>().Value;
        var resource = localization.Resources["RenraTia"];
        Assert.Equal(typeof(RenraTiaResource), resource.ResourceType);
        Assert.Equal("en", resource.DefaultCultureName);
        // Exactly one base type is expected, the validation resource.
        Assert.Equal([typeof(AbpValidationResource)], resource.BaseResourceTypes);
        Assert.Equal(["/Localization/RenraTia"], resource.VirtualJsonPaths);
        Assert.Equal(typeof(RenraTiaResource), localization.DefaultResourceType);
        // Order matters here: zh-Hans must come first and en second among the 21 languages.
        Assert.Equal(21, localization.Languages.Count);
        Assert.Equal("zh-Hans", localization.Languages[0].CultureName);
        Assert.Equal("en", localization.Languages[1].CultureName);

        var exceptions = services.GetRequiredService<IOptions<AbpExceptionLocalizationOptions>>().Value;
        Assert.Equal(typeof(RenraTiaResource), exceptions.ErrorCodeNamespaceMappings["RenraTia"]);

        var fileSets = services.GetRequiredService<IOptions<AbpVirtualFileSystemOptions>>().Value.FileSets;
        // Only the module's own assembly is recorded as an embedded file set.
        Assert.Equal([typeof(RenraTiaDomainSharedModule).Assembly], fileSets);

        // Every error code and saved-view page key has a text in both the default culture and the
        // first language, read from the recorded assembly at the recorded path.
        var keys = ConstantValues(typeof(RenraTiaDomainErrorCodes))
            .Concat(ConstantValues(typeof(RenraTiaLocalizationErrorCodes)))
            .Concat(SavedViewPages.All.Select(SavedViewPages.ToLocalizationKey))
            .ToList();
        // These checks prove the reflection found the constants, so the loop below cannot pass
        // vacuously on an empty key list.
        Assert.Contains(RenraTiaDomainErrorCodes.TenantProfileNotFound, keys);
        Assert.Contains(RenraTiaLocalizationErrorCodes.InvalidResourceName, keys);
        // "en" is the resource's default culture and "zh-Hans" is the first language.
        foreach (var culture in new[] { "en", "zh-Hans" })
        {
            // The manifest resource name is built from the recorded JSON path and the culture. A
            // null stream means the assembly embeds no file under that logical name.
            using var stream = fileSets[0].GetManifestResourceStream($"{resource.VirtualJsonPaths[0]}/{culture}.json");
            Assert.NotNull(stream);
            using var json = JsonDocument.Parse(stream);
            // Each file must declare the same culture that its file name carries.
            Assert.Equal(culture, json.RootElement.GetProperty("culture").GetString());
            var texts = json.RootElement.GetProperty("texts");
            foreach (var key in keys)
            {
                Assert.True(texts.TryGetProperty(key, out var text), $"{culture}.json lacks {key}");
                Assert.False(string.IsNullOrWhiteSpace(text.GetString()), $"{culture}.json has no text for {key}");
            }
        }

        // The configurator ran once during start-up; a second run must not duplicate anything.
        RenraTiaModuleExtensionConfigurator.Configure();
        var tenant = ObjectExtensionManager.Instance.Modules()["TenantManagement"].Entities["Tenant"];
        // Single shows that AddOrUpdateProperty reused the existing "Code" entry instead of adding
        // a second property.
        var code = Assert.Single(tenant.Properties).Value;
        Assert.Equal("Code", code.Name);
        Assert.Equal(typeof(string), code.Type);
        // AddOrUpdateProperty runs the configure action again on the existing property, so a
        // repeated Attributes.Add would show up here as a second attribute.
        Assert.Equal(16, Assert.IsType<StringLengthAttribute>(Assert.Single(code.Attributes)).MaximumLength);

        await application.ShutdownAsync();
    }

    /// <summary>
    /// IsLiteral selects const fields and excludes static readonly ones. GetRawConstantValue reads
    /// each field's compiled string value.
    /// </summary>
    private static IEnumerable<string> ConstantValues(Type type) =>
        type.GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(x => x.IsLiteral && x.FieldType == typeof(string))
            .Select(x => (string)x.GetRawConstantValue()!);
}

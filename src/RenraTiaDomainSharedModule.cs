/*
 * Sets up the platform's shared domain module. It declares which framework shared modules load
 * first and runs the one-time global feature and object-extension setup before services are
 * configured. It then embeds this assembly's files in the virtual file system, registers the app's
 * localization resource with its language list, and maps exception codes to that resource. The
 * embedded files must be registered so the virtual JSON localization path can resolve.
 */
using RenraTia.Localization;
using Volo.Abp.Localization;
using Volo.Abp.AuditLogging;
using Volo.Abp.BackgroundJobs;
using Volo.Abp.BlobStoring.Database;
using Volo.Abp.FeatureManagement;
using Volo.Abp.Identity;
using Volo.Abp.Localization.ExceptionHandling;
using Volo.Abp.Modularity;
using Volo.Abp.OpenIddict;
using Volo.Abp.PermissionManagement;
using Volo.Abp.SettingManagement;
using Volo.Abp.TenantManagement;
using Volo.Abp.VirtualFileSystem;
using Volo.Abp.Validation.Localization;


namespace RenraTia;

/// <summary>
/// The listed modules are initialized before this one, so their localization resources and options
/// already exist when this module configures its own.
/// </summary>
[DependsOn(
    typeof(AbpAuditLoggingDomainSharedModule),
    typeof(AbpBackgroundJobsDomainSharedModule),
    typeof(AbpFeatureManagementDomainSharedModule),
    typeof(AbpPermissionManagementDomainSharedModule),
    typeof(AbpSettingManagementDomainSharedModule),
    typeof(AbpIdentityDomainSharedModule),
    typeof(AbpOpenIddictDomainSharedModule),
    typeof(AbpTenantManagementDomainSharedModule),
    typeof(BlobStoringDatabaseDomainSharedModule)
    )]
public class RenraTiaDomainSharedModule : AbpModule
{
    /// <summary>
    /// Runs in the pre-configure phase, before any module's ConfigureServices, so the extension
    /// registrations are in place first; both configurators guard themselves so they run only once.
    /// </summary>
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        RenraTiaGlobalFeatureConfigurator.Configure();
        RenraTiaModuleExtensionConfigurator.Configure();
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            // Embeds this assembly's resources, including the localization JSON read from
            // /Localization/RenraTia below; without it that JSON lookup would find no files.
            options.FileSets.AddEmbedded<RenraTiaDomainSharedModule>();
        });

        Configure<AbpLocalizationOptions>(options =>
        {
            // English is the resource's default culture, and the AbpValidationResource base type
            // supplies the framework's validation texts for keys this resource does not define.
            options.Resources
                .Add<RenraTiaResource>("en")
                .AddBaseTypes(
                    typeof(AbpValidationResource)
                ).AddVirtualJson("/Localization/RenraTia");

            options.DefaultResourceType = typeof(RenraTiaResource);
            // Each entry gives culture name, UI culture name and display name, and together these
            // entries make up the application's language list.
            options.Languages.Add(new LanguageInfo("zh-Hans", "zh-Hans", "Chinese (Simplified)"));
            options.Languages.Add(new LanguageInfo("en", "en", "English"));
            options.Languages.Add(new LanguageInfo("ar", "ar", "Arabic"));
            options.Languages.Add(new LanguageInfo("zh-Hant", "zh-Hant", "Chinese (Traditional)"));
            options.Languages.Add(new LanguageInfo("cs", "cs", "Czech"));
            options.Languages.Add(new LanguageInfo("en-GB", "en-GB", "English (UK)"));
            options.Languages.Add(new LanguageInfo("fi", "fi", "Finnish"));
            options.Languages.Add(new LanguageInfo("fr", "fr", "French"));
            options.Languages.Add(new LanguageInfo("de-DE", "de-DE", "German (Germany)"));
            options.Languages.Add(new LanguageInfo("hi", "hi", "Hindi "));
            options.Languages.Add(new LanguageInfo("hu", "hu", "Hungarian"));
            options.Languages.Add(new LanguageInfo("is", "is", "Icelandic"));
            options.Languages.Add(new LanguageInfo("it", "it", "Italian"));
            options.Languages.Add(new LanguageInfo("ko", "ko", "Korean"));
            options.Languages.Add(new LanguageInfo("pt-BR", "pt-BR", "Portuguese (Brazil)"));
            options.Languages.Add(new LanguageInfo("ro-RO", "ro-RO", "Romanian (Romania)"));
            options.Languages.Add(new LanguageInfo("ru", "ru", "Russian"));
            options.Languages.Add(new LanguageInfo("sk", "sk", "Slovak"));
            options.Languages.Add(new LanguageInfo("es", "es", "Spanish"));
            options.Languages.Add(new LanguageInfo("sv", "sv", "Swedish"));
            options.Languages.Add(new LanguageInfo("tr", "tr", "Turkish"));
        });

        Configure<AbpExceptionLocalizationOptions>(options =>
        {
            // Exception error codes that begin with the RenraTia namespace take their messages
            // from RenraTiaResource.
            options.MapCodeNamespace("RenraTia", typeof(RenraTiaResource));
        });
    }
}

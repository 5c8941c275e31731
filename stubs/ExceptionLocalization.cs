/*
 * Stand-in for the ABP package Volo.Abp.ExceptionHandling, which the registry here does not serve:
 * the options that map an error-code namespace to the localization resource of its messages.
 */
namespace Volo.Abp.Localization.ExceptionHandling;

public class AbpExceptionLocalizationOptions
{
    public Dictionary<string, Type> ErrorCodeNamespaceMappings { get; } = new();

    public void MapCodeNamespace(string errorCodeNamespace, Type type)
    {
        ErrorCodeNamespaceMappings[errorCodeNamespace] = type;
    }
}

/*
 * Stand-in for the ABP package Volo.Abp.Localization, which the registry here does not serve.
 * It holds only what RenraTiaDomainSharedModule calls: the resource name attribute, language
 * entries and the options that record resources, their base types and virtual JSON paths. No
 * localizer reads them; the recorded values stay readable through public properties.
 */
using System.Reflection;

namespace Volo.Abp.Localization;

[AttributeUsage(AttributeTargets.Class)]
public class LocalizationResourceNameAttribute : Attribute
{
    public string Name { get; }

    public LocalizationResourceNameAttribute(string name)
    {
        Name = name;
    }
}

public class LanguageInfo
{
    public string CultureName { get; }

    public string UiCultureName { get; }

    public string DisplayName { get; }

    public LanguageInfo(string cultureName, string uiCultureName, string displayName)
    {
        CultureName = cultureName;
        UiCultureName = uiCultureName;
        DisplayName = displayName;
    }
}

public class AbpLocalizationOptions
{
    public LocalizationResourceDictionary Resources { get; } = new();

    public Type? DefaultResourceType { get; set; }

    public List<LanguageInfo> Languages { get; } = new();
}

/// <summary>Resources keyed by the name their LocalizationResourceName attribute gives.</summary>
public class LocalizationResourceDictionary : Dictionary<string, LocalizationResource>
{
    public LocalizationResource Add<TResource>(string defaultCultureName)
    {
        var type = typeof(TResource);
        var name = type.GetCustomAttribute<LocalizationResourceNameAttribute>()?.Name ?? type.FullName!;
        var resource = new LocalizationResource(type, name, defaultCultureName);
        Add(name, resource);
        return resource;
    }
}

public class LocalizationResource
{
    public Type ResourceType { get; }

    public string ResourceName { get; }

    public string DefaultCultureName { get; }

    public List<Type> BaseResourceTypes { get; } = new();

    public List<string> VirtualJsonPaths { get; } = new();

    public LocalizationResource(Type resourceType, string resourceName, string defaultCultureName)
    {
        ResourceType = resourceType;
        ResourceName = resourceName;
        DefaultCultureName = defaultCultureName;
    }

    public LocalizationResource AddBaseTypes(params Type[] types)
    {
        BaseResourceTypes.AddRange(types);
        return this;
    }

    public LocalizationResource AddVirtualJson(string virtualPath)
    {
        VirtualJsonPaths.Add(virtualPath);
        return this;
    }
}

/*
 * Stand-in for the module part of the ABP package Volo.Abp.ObjectExtending, which the registry
 * here does not serve: per module, per entity, the extra properties with their type and attributes.
 */
namespace Volo.Abp.ObjectExtending.Modularity;

/// <summary>Module configurations keyed by module name.</summary>
public class ModuleExtensionConfigurationDictionary : Dictionary<string, ModuleExtensionConfiguration>
{
}

public class ModuleExtensionConfiguration
{
    /// <summary>Entity configurations keyed by entity name.</summary>
    public Dictionary<string, EntityExtensionConfiguration> Entities { get; } = new();
}

public class EntityExtensionConfiguration
{
    /// <summary>Extra properties keyed by property name.</summary>
    public Dictionary<string, ExtensionPropertyConfiguration> Properties { get; } = new();

    /// <summary>Adds the named property, or takes the existing one of that name, and configures it.</summary>
    public EntityExtensionConfiguration AddOrUpdateProperty<TProperty>(
        string propertyName,
        Action<ExtensionPropertyConfiguration> configureAction)
    {
        if (!Properties.TryGetValue(propertyName, out var property))
        {
            property = new ExtensionPropertyConfiguration(propertyName, typeof(TProperty));
            Properties[propertyName] = property;
        }

        configureAction(property);
        return this;
    }
}

public class ExtensionPropertyConfiguration
{
    public string Name { get; }

    public Type Type { get; }

    public List<Attribute> Attributes { get; } = new();

    public ExtensionPropertyConfiguration(string name, Type type)
    {
        Name = name;
        Type = type;
    }
}

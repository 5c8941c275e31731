/*
 * Stand-in for the ABP package Volo.Abp.ObjectExtending, which the registry here does not serve:
 * the process-wide manager that holds each module's object extension configuration.
 */
using Volo.Abp.ObjectExtending.Modularity;

namespace Volo.Abp.ObjectExtending;

public class ObjectExtensionManager
{
    public static ObjectExtensionManager Instance { get; } = new();

    private readonly ModuleExtensionConfigurationDictionary _modules = new();

    public ModuleExtensionConfigurationDictionary Modules() => _modules;
}

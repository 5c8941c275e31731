/*
 * Stand-in for the ABP package Volo.Abp.VirtualFileSystem, which the registry here does not serve:
 * the options that record which assemblies' embedded resources form the virtual file system. No
 * file provider is built; a reader opens the recorded assembly's manifest resources itself.
 */
using System.Reflection;

namespace Volo.Abp.VirtualFileSystem;

public class AbpVirtualFileSystemOptions
{
    public VirtualFileSetList FileSets { get; } = new();
}

/// <summary>The assemblies whose embedded files were added, in the order they were added.</summary>
public class VirtualFileSetList : List<Assembly>
{
    public void AddEmbedded<T>()
    {
        Add(typeof(T).Assembly);
    }
}

using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace RenraTia.Branding;

/// <summary>多租户品牌 Redis 缓存键（见设计文档 §3.3）。</summary>
public static class TenantBrandCacheKey
{
    /// <summary>实例内键前缀；TS 键前缀可能附带 instance（如 RenraTia:）。</summary>
    public const string Prefix = "tenant-brand:";

    public const string DisplayPrefix = "tenant-brand-display:";

    /// <summary>租户档案合并态（模式判别基础；见设计文档 §4）。</summary>
    public const string ProfilePrefix = "tenant-profile:";

    /// <summary>ABP OpenIddict 模型会话键前缀；完整键 = instance + 本前缀 + 缓存名:key。</summary>
    public const string OpenIddictApplicationModelPrefix = "c:Volo.Abp.OpenIddict.Applications.OpenIddictApplicationModel";

    public const string DefaultInstanceName = "RenraTia:";

    public static string For(Guid tenantId)
    {
        return Prefix + tenantId.ToString("N");
    }

    public static string ForDisplay(Guid tenantId)
    {
        return DisplayPrefix + tenantId.ToString("N");
    }

    public static string ForProfile(Guid tenantId)
    {
        return ProfilePrefix + tenantId.ToString("N");
    }

    /// <summary>框架 IDistributedCache 扫描前缀（含实例名）。</summary>
    public static string OpenIddictScanPattern(string? instanceName)
        => $"{NormalizeInstanceName(instanceName)}{OpenIddictApplicationModelPrefix}*";

    private static string NormalizeInstanceName(string? instanceName)
        => string.IsNullOrWhiteSpace(instanceName) ? DefaultInstanceName : instanceName;

    public static string? PickDisplay(string? displayName, string? brandName)
    {
        if (!string.IsNullOrWhiteSpace(displayName))
        {
            return displayName.Trim();
        }

        if (!string.IsNullOrWhiteSpace(brandName))
        {
            return brandName.Trim();
        }

        return null;
    }

    /// <summary>组合键 = InstanceName + ForDisplay(tenantId)（与 ABP Redis Key 覆写一致）。</summary>
    public static string PhysicalBrandDisplayKey(string? instanceName, Guid tenantId)
        => NormalizeInstanceName(instanceName) + ForDisplay(tenantId);

    /// <summary>组合键 = InstanceName + For(tenantId)（与 ABP Redis Key 覆写一致）。</summary>
    public static string PhysicalBrandKey(string? instanceName, Guid tenantId)
        => NormalizeInstanceName(instanceName) + For(tenantId);

    /// <summary>组合键 = InstanceName + ForProfile(tenantId)（与 ABP Redis Key 覆写一致）。</summary>
    public static string PhysicalProfileKey(string? instanceName, Guid tenantId)
        => NormalizeInstanceName(instanceName) + ForProfile(tenantId);

    /// <summary>正式名优先；展示名（简称）兜底；映射再兜底（解析顺序，见设计文档 §4.2）。</summary>
    public static string? Resolve(
        string? databaseBrand,
        string? tenantName,
        string? defaultBrand,
        IReadOnlyDictionary<string, string>? brandMap = null)
    {
        if (!string.IsNullOrWhiteSpace(databaseBrand))
        {
            return databaseBrand.Trim();
        }

        return TenantBrandName.Resolve(tenantName, defaultBrand, brandMap);
    }
}

public static class TenantBrandName
{
    public const string Fallback = "RenraTia";

    public static string Resolve(
        string? tenantName,
        string? defaultBrand,
        IReadOnlyDictionary<string, string>? brandMap = null)
    {
        if (string.IsNullOrWhiteSpace(tenantName))
        {
            return string.IsNullOrWhiteSpace(defaultBrand) ? Fallback : defaultBrand.Trim();
        }

        if (brandMap is not null)
        {
            foreach (var kv in brandMap)
            {
                if (string.Equals(kv.Key, tenantName, StringComparison.OrdinalIgnoreCase)
                    && !string.IsNullOrWhiteSpace(kv.Value))
                {
                    return kv.Value.Trim();
                }
            }
        }

        return Prettify(tenantName);
    }

    public static string Prettify(string tenantName)
    {
        var trimmed = tenantName.Trim();
        if (trimmed.Length == 0)
        {
            return Fallback;
        }

        foreach (var ch in trimmed)
        {
            if (ch > 127)
            {
                return trimmed;
            }
        }

        return char.ToUpperInvariant(trimmed[0]) + trimmed.Substring(1);
    }
}

/*
 * Fixed limits and names for tenant profile and audit data. These are maximum field lengths, cache
 * names, an OpenIddict distributed cache key prefix, audit action names and a masked placeholder
 * value. A helper tests whether an audit target key names a sensitive setting.
 */
using System;
using RenraTia.Platform;

namespace RenraTia.MultiTenancy;

/// <summary>租户资料与审计相关的长度及名称常量。</summary>
public static class TenantProfileConsts
{
    public const int BrandNameMaxLength = 128;
    public const int BrandDisplayNameMaxLength = 128;
    public const int SalesOwnerMaxLength = 512;
    public const int ThemeTokensMaxLength = 4096;
    public const int MaintenanceMessageMaxLength = 512;

    public const int AuditActionMaxLength = 64;
    public const int AuditTargetKeyMaxLength = 128;
    public const int AuditValueMaxLength = 512;
    public const int AuditIpMaxLength = 64;
    public const int AuditResultMaxLength = 32;
    public const int AuditErrorMaxLength = 1024;

    // 写后主动失效的缓存名
    public const string BrandCacheName = "TenantBrand";
    public const string ProfileCacheName = "TenantProfile";

    // ABP OpenIddict 应用配置的分布式缓存键前缀，品牌 RedirectUris 变更后须一并清掉
    public const string OpenIddictApplicationModelCachePrefix = "c:Volo.Abp.OpenIddict.Applications.OpenIddictApplicationModel";

    // 审计动作
    public const string AuditActionBackfill = "Backfill";
    /// <summary>
    /// Audit action names must stay within AuditActionMaxLength of 64; the longest here,
    /// "InvalidateCache", is 15 characters.
    /// </summary>
    public const string AuditActionUpdateBrand = "UpdateBrand";
    public const string AuditActionUpdateProfile = "UpdateProfile";
    public const string AuditActionSwitchIsolation = "SwitchIsolation";
    public const string AuditActionSwitchDomain = "SwitchDomain";
    public const string AuditActionInvalidateCache = "InvalidateCache";

    // 敏感字段掩码
    public const string AuditMaskedValue = "[已变更]";

    /// <summary>
    /// Case-insensitive substring test. "Tenant.DbConnectionString" and "smtpPassword" give true,
    /// as does any key merely containing "Ticket". "BrandName" gives false, and null or empty gives
    /// false.
    /// </summary>
    public static bool IsSensitiveTargetKey(string? targetKey)
    {
        if (string.IsNullOrEmpty(targetKey))
            return false;

        return targetKey.Contains("ConnectionString", StringComparison.OrdinalIgnoreCase) ||
               targetKey.Contains("Password", StringComparison.OrdinalIgnoreCase) ||
               targetKey.Contains("Secret", StringComparison.OrdinalIgnoreCase) ||
               targetKey.Contains("Ticket", StringComparison.OrdinalIgnoreCase);
    }
}

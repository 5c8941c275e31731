using RenraTia.Platform;

namespace RenraTia.MultiTenancy;

/// <summary>
/// 模式事实 — 模式判定的纯数据输入。
/// 避免把 <c>RenraTiaTenant</c> / <c>RenraTiaTenantSubscription</c> 实体挂进无 ABP-data 依赖的 shared 层；
/// 当前租户解析缓存或 DB 仓储可从实体派生本结构。
/// </summary>
public sealed record TenantModeFacts
{
    /// <summary>是否有 RenraTiaTenantDatabase 行（shared 模式无库行）</summary>
    public bool HasDatabaseRow { get; init; }

    /// <summary>独立库生命周期状态（HasDatabaseRow 为真时有效）</summary>
    public TenantDatabaseStatus? DatabaseStatus { get; init; }

    /// <summary>RenraTiaTenant.DbServerName，空=租用主库/shared 模式</summary>
    public string? DatabaseServer { get; init; }

    /// <summary>RenraTiaTenant.HostServerName，仅展示</summary>
    public string? HostServer { get; init; }

    /// <summary>Status=Active 且有子域的 RenraTiaTenantDomain 数</summary>
    public int ActiveDomainCount { get; init; }

    /// <summary>任意状态且有子域的 RenraTiaTenantDomain 数（0 = shared 域）</summary>
    public int OwnDomainCount { get; init; }

    /// <summary>是否平台 slug</summary>
    public bool IsPlatformSlug { get; init; }

    /// <summary>RenraTiaTenantSubscription.Status，无则 null</summary>
    public SubscriptionStatus? SubscriptionState { get; init; }
}

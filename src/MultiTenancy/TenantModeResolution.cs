using RenraTia.Platform;

namespace RenraTia.MultiTenancy;

/// <summary>
/// Mode 三维（隔离 × 域 × Kind）+ 生命周期 + 是否与主机同服务器的只读快照。
/// </summary>
public sealed record TenantModeResolution(
    TenantIsolationMode IsolationMode,
    TenantDomainMode DomainMode,
    TenantProfileKind Kind,
    TenantLifecycleStatus LifecycleStatus,
    bool IsSameServerAsHost)
{
    /// <summary>隔离模式与域模式是否同时匹配。</summary>
    public bool Matches(TenantIsolationMode isolationMode, TenantDomainMode domainMode) =>
        IsolationMode == isolationMode && DomainMode == domainMode;
}

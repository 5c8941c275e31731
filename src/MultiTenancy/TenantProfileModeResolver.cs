/*
 * Classifies a tenant from one TenantModeFacts snapshot along four lines: database isolation,
 * domain binding, profile kind and lifecycle. Each line has its own private rule, and Resolve
 * packs the four results into one TenantModeResolution. The isolation rule also works out whether
 * a dedicated database sits on the host's own server, and Resolve passes that flag through as the
 * last constructor argument. IsSameServer is public, so callers can run the same host comparison
 * on its own. The *Name methods turn each enum into a Chinese label and answer 未知 for any value
 * outside their listed arms.
 */
using RenraTia.Platform;
using System;

namespace RenraTia.MultiTenancy;

public static class TenantProfileModeResolver
{
    public static TenantModeResolution Resolve(TenantModeFacts facts)
    {
        if (facts is null)
        {
            throw new ArgumentNullException(nameof(facts));
        }

        var isolation = ResolveIsolation(facts, out var isSameServer);

        // Resolve only ever yields Internal or Customer as the kind; Trial and InternalTest appear
        // solely in KindName.
        return new TenantModeResolution(
            isolation,
            ResolveDomain(facts),
            facts.IsPlatformSlug ? TenantProfileKind.Internal : TenantProfileKind.Customer,
            ResolveLifecycle(facts),
            isSameServer);
    }

    private static TenantIsolationMode ResolveIsolation(TenantModeFacts facts, out bool isSameServer)
    {
        // Only a row in Ready status counts. A tenant whose dedicated database row is in any other
        // status is classified Shared and reports isSameServer false.
        var hasReadyRow = facts.HasDatabaseRow
            && facts.DatabaseStatus == TenantDatabaseStatus.Ready;
        if (!hasReadyRow)
        {
            isSameServer = false;
            return TenantIsolationMode.Shared;
        }

        isSameServer = IsSameServer(facts.DatabaseServer, facts.HostServer);
        return isSameServer
            ? TenantIsolationMode.DedicatedSameServer
            : TenantIsolationMode.DedicatedRemote;
    }

    /// <summary>
    /// 同机判定：TenantDatabase.Server 为空 = 本地优先写法（永远同机）；
    /// 非空时与宿主 DataSource 归一化后比较。
    /// </summary>
    public static bool IsSameServer(string? databaseServer, string? hostServer)
    {
        if (string.IsNullOrWhiteSpace(databaseServer))
        {
            return true;
        }

        if (string.IsNullOrWhiteSpace(hostServer))
        {
            // 无法判断宿主时取保守值：异机（提示用户确认网络拓扑）
            return false;
        }

        return string.Equals(
            NormalizeHost(databaseServer),
            NormalizeHost(hostServer),
            StringComparison.OrdinalIgnoreCase);
    }

    private static string NormalizeHost(string host)
    {
        // Port stripping happens only when there is exactly one colon, it is not the first
        // character, and the rest parses as an integer. So "db01:5432" becomes "db01", "host:abc"
        // is kept whole, and "::1" keeps its colons.
        var value = host.Trim().TrimEnd('.');

        var colon = value.LastIndexOf(':');
        if (colon > 0
            && value.IndexOf(':') == colon
            && int.TryParse(value[(colon + 1)..], out _))
        {
            value = value[..colon];
        }

        return value == "127.0.0.1" || value == "::1" || value == "0.0.0.0"
            ? "localhost"
            : value;
    }

    private static TenantDomainMode ResolveDomain(TenantModeFacts facts)
    {
        // No active domain gives None even when OwnDomainCount is positive. The own-domain count
        // is consulted only after at least one active domain exists.
        if (facts.ActiveDomainCount <= 0)
        {
            return TenantDomainMode.None;
        }

        return facts.OwnDomainCount <= 0
            ? TenantDomainMode.PlatformSubdomain
            : TenantDomainMode.OwnDomain;
    }

    private static TenantLifecycleStatus ResolveLifecycle(TenantModeFacts facts)
    {
        // Only Suspended or Expired map to Suspended and every other state yields Active, so
        // Resolve never produces Trial or Retired.
        return facts.SubscriptionState is SubscriptionStatus.Suspended or SubscriptionStatus.Expired
            ? TenantLifecycleStatus.Suspended
            : TenantLifecycleStatus.Active;
    }

    public static string IsolationModeName(TenantIsolationMode mode)
    {
        return mode switch
        {
            TenantIsolationMode.Shared => "共享宿主库",
            TenantIsolationMode.DedicatedSameServer => "独立库·同机",
            TenantIsolationMode.DedicatedRemote => "独立库·异机",
            _ => "未知"
        };
    }

    public static string DomainModeName(TenantDomainMode mode)
    {
        return mode switch
        {
            TenantDomainMode.None => "未绑定域名",
            TenantDomainMode.PlatformSubdomain => "平台子域（四端）",
            TenantDomainMode.OwnDomain => "自有域名",
            _ => "未知"
        };
    }

    public static string KindName(TenantProfileKind kind)
    {
        return kind switch
        {
            TenantProfileKind.Customer => "客户",
            TenantProfileKind.Internal => "平台自营",
            TenantProfileKind.Trial => "试用",
            TenantProfileKind.InternalTest => "内测",
            _ => "未知"
        };
    }

    public static string LifecycleName(TenantLifecycleStatus status)
    {
        return status switch
        {
            TenantLifecycleStatus.Trial => "试用中",
            TenantLifecycleStatus.Active => "正常",
            TenantLifecycleStatus.Suspended => "已暂停",
            TenantLifecycleStatus.Retired => "已退役",
            _ => "未知"
        };
    }
}

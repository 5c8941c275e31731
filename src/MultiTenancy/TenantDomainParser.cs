/*
 * Turns a request host into a tenant routing decision against a list of configured base domains,
 * with no framework dependency. Parse normalizes the host with NormalizeHost and picks the longest
 * matching base from NormalizeBaseDomains. It then classifies the one or two labels in front of
 * that base as an entry label, an infrastructure label or a tenant slug, giving a Matched, Invalid
 * or None result. ShouldForceHostContext, IsInfraHost and ShouldShowSwitchTenant all work by
 * calling Parse, so one set of rules drives routing, logout and tenant switching. The lookup
 * tables and slug regex at the end are read-only shared state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace RenraTia.MultiTenancy;

/// <summary>
/// 子域解析器 — 无 ABP 依赖的纯函数，解析口径的唯一权威源。
/// 解析规则见 multi-tenant/01 §2.3；变更须先改文档。ADR-003。
/// </summary>
public static class TenantDomainParser
{
    #region 拒绝原因

    /// <summary>
    /// These reason codes are carried in TenantDomainParseResult.Reason. Empty-host,
    /// too-many-labels, unknown-entry, reserved-slug and illegal-slug come with Invalid results;
    /// no-base-domain, host-not-under-base-domain, apex-host and infra-host come with None.
    /// </summary>
    public const string ReasonEmptyHost = "empty-host";
    public const string ReasonNoBaseDomain = "no-base-domain";
    public const string ReasonHostNotUnderBaseDomain = "host-not-under-base-domain";
    public const string ReasonApexHost = "apex-host";
    public const string ReasonTooManyLabels = "too-many-labels";
    public const string ReasonUnknownEntry = "unknown-entry";
    public const string ReasonReservedSlug = "reserved-slug";
    public const string ReasonInfraHost = "infra-host";
    public const string ReasonIllegalSlug = "illegal-slug";

    #endregion

    /// <summary>
    /// Worked cases with base example.com: "admin.acme.example.com" gives Matched with slug acme
    /// and entry Admin; "acme.example.com" gives Matched with slug acme and entry Public;
    /// "admin.example.com" gives Matched with a null slug, a shared entry; "ops.example.com" gives
    /// None with infra-host; "a.b.c.example.com" gives Invalid with too-many-labels.
    /// </summary>
    public static TenantDomainParseResult Parse(
        string? host,
        IEnumerable<string> baseDomains)
    {
        var normalized = NormalizeHost(host);
        if (normalized.Length == 0)
            return TenantDomainParseResult.Invalid(normalized, ReasonEmptyHost);

        // Bases come back longest first. With bases example.com and cn.example.com, the host
        // acme.cn.example.com therefore matches cn.example.com and yields slug acme instead of the
        // two labels "acme.cn".
        var bases = NormalizeBaseDomains(baseDomains);
        if (bases.Length == 0)
            return TenantDomainParseResult.None(normalized, ReasonNoBaseDomain);

        string? matchedBase = null;
        foreach (var b in bases)
        {
            // Requiring a dot before the base stops a host such as myexample.com from counting as
            // under example.com.
            if (normalized.Equals(b, System.StringComparison.Ordinal) ||
                normalized.EndsWith("." + b, System.StringComparison.Ordinal))
            {
                matchedBase = b;
                break;
            }
        }
        if (matchedBase is null)
            return TenantDomainParseResult.None(normalized, ReasonHostNotUnderBaseDomain);

        // 裸 base 域名（自建）视为平台域入口，由中间件放行走平台域登录（01 §2.3）
        if (normalized.Length == matchedBase.Length)
            return TenantDomainParseResult.None(normalized, ReasonApexHost);

        // Strips ".base" from the end, so "admin.acme.example.com" minus ".example.com" leaves
        // "admin.acme".
        var sub = normalized[..^(matchedBase.Length + 1)];
        // Reached when the host is the base with a leading dot, such as ".example.com", because
        // NormalizeHost trims only trailing dots.
        if (sub.Length == 0)
            return TenantDomainParseResult.None(normalized, ReasonApexHost);

        // An empty label from a doubled dot is not filtered here; it fails the entry lookup or
        // slug validation below, so "admin..example.com" ends as illegal-slug.
        var labels = sub.Split('.');
        if (labels.Length > 2)
            return TenantDomainParseResult.Invalid(normalized, ReasonTooManyLabels);

        if (labels.Length == 1)
        {
            // Infra labels are recognised only in single-label form. In "ops.acme.example.com" the
            // label ops fails the entry lookup, so that host is Invalid with unknown-entry.
            var only = labels[0];

            // 平台运维/鉴权/API 等基础设施主机：兼容旧平台域，不解析为租户，由中间件加旁路
            if (InfraLabels.Contains(only))
                return TenantDomainParseResult.None(normalized, ReasonInfraHost);

            // A bare entry label yields Matched with a null slug, which
            // TenantDomainParseResult.IsSharedEntry reports as a shared entry.
            if (TryGetEntryType(only, out var entryOnly))
                return TenantDomainParseResult.Matched(normalized, matchedBase, null, entryOnly);

            // 单段非入口 = 直接租户子域；必须守卫保留字/格式
            var singleSlugReason = ValidateSlug(only);
            if (singleSlugReason is not null)
                return TenantDomainParseResult.Invalid(normalized, singleSlugReason);

            // A single label that is neither infra nor entry is a tenant served on its Public
            // entry.
            return TenantDomainParseResult.Matched(normalized, matchedBase, only, TenantEntryType.Public);
        }

        var entryLabel = labels[0];
        var slug = labels[1];

        // The entry lookup runs before slug validation, so "foo.acme" reports unknown-entry even
        // when acme is a valid slug.
        if (!TryGetEntryType(entryLabel, out var entry))
            return TenantDomainParseResult.Invalid(normalized, ReasonUnknownEntry);

        var reason = ValidateSlug(slug);
        if (reason is not null)
            return TenantDomainParseResult.Invalid(normalized, reason);

        return TenantDomainParseResult.Matched(normalized, matchedBase, slug, entry);
    }

    public static string NormalizeHost(string? host)
    {
        if (string.IsNullOrWhiteSpace(host))
            return string.Empty;

        var value = host.Trim();
        var schemeIndex = value.IndexOf("://", System.StringComparison.Ordinal);
        if (schemeIndex >= 0)
            value = value[(schemeIndex + 3)..];

        var slashIndex = value.IndexOf('/');
        if (slashIndex >= 0)
            value = value[..slashIndex];

        var atIndex = value.IndexOf('@');
        if (atIndex >= 0)
            value = value[(atIndex + 1)..];

        // Bracketed IPv6 such as "[::1]:80" keeps "[::1]", because its inner colons would
        // otherwise be taken as the port separator.
        if (value.StartsWith("[", System.StringComparison.Ordinal))
        {
            var end = value.IndexOf(']');
            if (end > 0)
                value = value[..(end + 1)];
        }
        else
        {
            var colonIndex = value.IndexOf(':');
            if (colonIndex >= 0)
                value = value[..colonIndex];
        }

        // "example.com." equals "example.com" after this. Lower-casing here lets every later
        // ordinal comparison treat case as already folded.
        return value.Trim().TrimEnd('.').ToLowerInvariant();
    }

    /// <summary>
    /// Null input gives an empty array, which Parse reports as no-base-domain. Trim('.') also
    /// removes leading dots, so ".example.com" becomes "example.com". Blank entries are dropped and
    /// duplicates removed.
    /// </summary>
    public static string[] NormalizeBaseDomains(IEnumerable<string> baseDomains)
    {
        if (baseDomains is null)
            return System.Array.Empty<string>();

        return baseDomains
            .Select(x => NormalizeHost(x).Trim('.'))
            .Where(x => !string.IsNullOrWhiteSpace(x))
            .Distinct(System.StringComparer.Ordinal)
            .OrderByDescending(x => x.Length)
            .ToArray();
    }

    public static bool IsReservedSlug(string? slug) => TenantDomainConsts.IsReserved(slug);

    /// <summary>
    /// The slug starts with a lowercase letter, followed by lowercase letters, digits or hyphens, 3
    /// to 30 characters in total. "Acme" fails on case and "ab" fails as too short.
    /// </summary>
    public static bool IsValidSlug(string? slug) =>
        !string.IsNullOrWhiteSpace(slug) && SlugRegex.IsMatch(slug);

    public static string LegalizeDatabaseName(string? name) => TenantDomainConsts.LegalizeDatabaseName(name);

    /// <summary>
    /// The out value is Public even on failure, so only the return value says whether the label
    /// matched. Input is trimmed and lower-cased, so "Admin " matches.
    /// </summary>
    public static bool TryGetEntryType(string? label, out TenantEntryType entry)
    {
        entry = TenantEntryType.Public;
        if (string.IsNullOrWhiteSpace(label))
            return false;

        if (EntryLabels.TryGetValue(label.Trim().ToLowerInvariant(), out entry))
            return true;

        entry = TenantEntryType.Public;
        return false;
    }

    // 入口 label 的「权威」标识符（反向映射 Admin→"admin"，保证 BuildHost 往返一致；
    // EntryLabels 正向表内含冗余别名 www/public，不可直接反查）。
    public static string GetEntryLabel(TenantEntryType entry)
    {
        // Throws for any enum value absent from EntryTypeLabels, such as an integer cast to
        // TenantEntryType.
        if (!EntryTypeLabels.TryGetValue(entry, out var label))
            throw new System.ArgumentOutOfRangeException(nameof(entry), entry, "未知的租户入口类型。");

        return label;
    }

    /// <summary>
    /// (Teacher, "acme", "example.com") gives "teacher.acme.example.com". Public gives
    /// "acme.example.com" without www; both forms parse back to the same entry and slug. Slug and
    /// base go through NormalizeHost, so case and port are dropped, but the slug is not validated.
    /// </summary>
    public static string BuildHost(TenantEntryType entry, string slug, string baseDomain)
    {
        var normalizedBaseDomain = NormalizeHost(baseDomain);
        var normalizedSlug = NormalizeHost(slug);
        return entry == TenantEntryType.Public
            ? $"{normalizedSlug}.{normalizedBaseDomain}"
            : $"{GetEntryLabel(entry)}.{normalizedSlug}.{normalizedBaseDomain}";
    }

    /// <summary>
    /// Uses the same suffix test as Parse without classifying labels. It is true for the apex and
    /// for any depth, including hosts Parse rejects as too-many-labels.
    /// </summary>
    public static bool IsUnderBaseDomain(string? host, IEnumerable<string> baseDomains)
    {
        var normalizedHost = NormalizeHost(host);
        if (normalizedHost.Length == 0)
            return false;

        var normalizedBaseDomains = NormalizeBaseDomains(baseDomains);

        return normalizedBaseDomains.Any(b =>
            normalizedHost.Equals(b, System.StringComparison.Ordinal) ||
            normalizedHost.EndsWith("." + b, System.StringComparison.Ordinal));
    }

    /// <summary>
    /// Returns false for every Matched or Invalid result, including an empty host. For None it
    /// returns true, except for an apex host that is an entry alias. Example: with bases
    /// example.com and admin.example.com, the host admin.example.com matches the longer base as
    /// apex; admin is an entry and example.com is a base, so the result is false. ".example.com"
    /// gives true.
    /// </summary>
    public static bool ShouldForceHostContext(string? host, IEnumerable<string> baseDomains)
    {
        // 解析结果本身即 host∈base 成员判定（EndsWith(".base") 与 Slug==null 推断等价）——
        // 见 01 §2.3；这里直接复用 Parse，避免重复遍历 base 列表、单一解析口径。
        var parsed = Parse(host, baseDomains);

        if (!parsed.IsNone)
            return false;

        if (parsed.Reason != ReasonApexHost)
            return true;

        // 裸域若为「入口.base」形式的入口别名，则不强制 Host 上下文
        return !IsSharedEntryAliasHost(parsed.Host, NormalizeBaseDomains(baseDomains));
    }

    private static bool IsSharedEntryAliasHost(
        string normalizedHost,
        string[] normalizedBaseDomains)
    {
        // A host with no dot, a leading dot or a trailing dot has no usable first label, so it is
        // never an alias.
        var firstLabelEnd = normalizedHost.IndexOf('.');
        if (firstLabelEnd <= 0 || firstLabelEnd == normalizedHost.Length - 1)
            return false;

        if (!TryGetEntryType(normalizedHost[..firstLabelEnd], out _))
            return false;

        var rest = normalizedHost[(firstLabelEnd + 1)..];

        return normalizedBaseDomains.Any(b => string.Equals(b, rest, System.StringComparison.Ordinal));
    }

    // ops.* = 平台运维面 / auth.* = 鉴权面 / api.* = 平台 API 主机。
    // 这些主机落在 base_domain 下，须按“基础设施主机”整体排除为租户。
    public static bool IsInfraHost(string? host, IEnumerable<string> baseDomains)
    {
        // True only for a single ops, auth or api label directly under a base.
        var parsed = Parse(host, baseDomains);
        return parsed.IsNone && parsed.Reason == ReasonInfraHost;
    }

    public static string? ExtractCallerHost(string? value)
    {
        if (string.IsNullOrWhiteSpace(value))
            return null;

        var current = value.Trim();
        const string redirectUriKey = "redirect_uri=";

        for (var i = 0; i < 4; i++)
        {
            var keyIndex = current.IndexOf(redirectUriKey, System.StringComparison.OrdinalIgnoreCase);
            if (keyIndex < 0)
                break;

            var valueStart = keyIndex + redirectUriKey.Length;
            // The parameter value ends at the next '&' or '#', or at the end of the string.
            var end = current.IndexOfAny(new[] { '&', '#' }, valueStart);
            var encoded = end >= 0
                ? current[valueStart..end]
                : current[valueStart..];
            // '+' is turned into %20 first because form encoding uses '+' for spaces and
            // UnescapeDataString leaves it alone. The loop stops on an empty value or when
            // decoding changes nothing.
            var decoded = System.Uri.UnescapeDataString(encoded.Replace("+", "%20"));
            if (decoded.Length == 0 || string.Equals(decoded, current, System.StringComparison.Ordinal))
                break;

            current = decoded;
        }

        var host = NormalizeHost(current);
        return host.Length > 0 ? host : null;
    }

    // 删除显式带前导点的 Domain Cookie 可以覆盖“记录时无 Domain”和“记录时用 Domain=主域/子域域名”两种浏览器形态；
    // 再额外保留一次无 Domain 删除，兼容旧记录的写入策略。
    // base 域形态（01 §8.1）：Cookie 可能以 Domain=base 落在 cookie jar，
    // 必须把命中 base 的候选并入清理列表，否则旧站 Cookie 残留。
    public static string?[] GetTenantCookieDeletionDomains(string? host, IEnumerable<string> baseDomains)
    {
        // Example: host admin.acme.example.com with bases example.com and other.org gives [null,
        // ".admin.acme.example.com", ".example.com"]. With an empty host the filter below is
        // skipped, so every base is added.
        var normalizedHost = NormalizeHost(host);
        var domains = new List<string>();

        if (normalizedHost.Length > 0)
            domains.Add("." + normalizedHost);

        var normalizedBaseDomains = NormalizeBaseDomains(baseDomains);
        foreach (var baseDomain in normalizedBaseDomains)
        {
            if (baseDomain.Length == 0)
                continue;

            // host==base 时 cookie 实际落 exact-base（host-only）jar；逐 base 去重并入候选覆盖
            if (normalizedHost.Length > 0 &&
                !string.Equals(normalizedHost, baseDomain, System.StringComparison.Ordinal) &&
                !normalizedHost.EndsWith("." + baseDomain, System.StringComparison.Ordinal))
            {
                continue;
            }

            var leadingDotDomain = "." + baseDomain;
            if (!domains.Contains(leadingDotDomain, System.StringComparer.Ordinal))
                domains.Add(leadingDotDomain);
        }

        // Slot 0 is always null, which means delete without a Domain attribute. Host and base
        // domains follow in insertion order.
        var result = new string?[domains.Count + 1];
        result[0] = null;
        for (var i = 0; i < domains.Count; i++)
            result[i + 1] = domains[i];

        return result;
    }

    // 仅共享入口子域场景才在 logout 结果页开启「切换租户」入口（ADR-003 决策 1）。
    public static bool ShouldShowSwitchTenant(string? callerValue, IEnumerable<string> baseDomains)
    {
        var callerHost = ExtractCallerHost(callerValue);
        if (callerHost is null)
            return false;

        var parsed = Parse(callerHost, baseDomains);
        return parsed.IsSharedEntry &&
               parsed.Entry is TenantEntryType.Admin or TenantEntryType.Teacher or TenantEntryType.Student;
    }

    /// <summary>
    /// Format is checked before the reserved list, so a value failing both reports illegal-slug.
    /// </summary>
    private static string? ValidateSlug(string slug)
    {
        if (!IsValidSlug(slug))
            return ReasonIllegalSlug;

        if (IsReservedSlug(slug))
            return ReasonReservedSlug;

        return null;
    }

    // 语义层入口 label 只收短标签，不把解析口径长期绑在完整业务域 `RenraTia.*` 上。
    private static readonly Dictionary<string, TenantEntryType> EntryLabels = new(System.StringComparer.Ordinal)
    {
        ["admin"] = TenantEntryType.Admin,
        ["teacher"] = TenantEntryType.Teacher,
        ["student"] = TenantEntryType.Student,
        ["www"] = TenantEntryType.Public,
        ["public"] = TenantEntryType.Public,
    };

    // 01 §8.1 仍独立保留的非业务基础设施主机
    static readonly HashSet<string> InfraLabels =
        new(System.StringComparer.Ordinal) { "ops", "auth", "api" };

    /// <summary>
    /// This is the canonical reverse of EntryLabels: Public maps to "www". Any entry value missing
    /// here makes GetEntryLabel and BuildHost throw.
    /// </summary>
    static readonly Dictionary<TenantEntryType, string> EntryTypeLabels = new()
    {
        [TenantEntryType.Admin] = "admin",
        [TenantEntryType.Teacher] = "teacher",
        [TenantEntryType.Student] = "student",
        [TenantEntryType.Public] = "www",
    };

    /// <summary>
    /// Anchored at both ends, so a partial match such as "acme.x" fails. Matching is
    /// culture-invariant.
    /// </summary>
    static readonly Regex SlugRegex = new(
        TenantDomainConsts.SlugPattern,
        RegexOptions.Compiled | RegexOptions.CultureInvariant);
}

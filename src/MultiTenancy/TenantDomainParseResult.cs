/*
 * Immutable result of TenantDomainParser.Parse, built only through the Matched, Invalid and None
 * factories so that each status carries a fixed set of fields. Matched holds the base, the entry
 * and an optional slug, with no reason. Invalid and None hold only the host and a reason code.
 */
namespace RenraTia.MultiTenancy;

/// <summary>
/// 子域解析结果 — 解析器三态判别的承载体（见 multi-tenant/01 §2.3）。
/// </summary>
public sealed class TenantDomainParseResult
{
    public TenantDomainParseStatus Status { get; }

    /// <summary>规范化后的 Host（host 为空时为空串）</summary>
    public string Host { get; }

    /// <summary>命中的 BaseDomain；非匹配时为 null</summary>
    public string? BaseDomain { get; }

    /// <summary>租户 slug；入口型命中时为 null</summary>
    public string? Slug { get; }

    /// <summary>入口类型；仅 Matched 时有意义</summary>
    public TenantEntryType? Entry { get; }

    /// <summary>Invalid / None 的原因码；Matched 时为 null</summary>
    public string? Reason { get; }

    public bool IsMatched => Status == TenantDomainParseStatus.Matched;

    public bool IsInvalid => Status == TenantDomainParseStatus.Invalid;

    public bool IsNone => Status == TenantDomainParseStatus.None;

    // Matched 但无 slug、承载入口类型 = 入口别名
    public bool IsSharedEntry => IsMatched && Slug is null && Entry.HasValue;

    /// <summary>
    /// A null host is stored as an empty string, so Host is never null.
    /// </summary>
    TenantDomainParseResult(
        TenantDomainParseStatus status,
        string? host,
        string? baseDomain,
        string? slug,
        TenantEntryType? entry,
        string? reason)
    {
        Status = status;
        Host = host ?? string.Empty;
        BaseDomain = baseDomain;
        Slug = slug;
        Entry = entry;
        Reason = reason;
    }

    /// <summary>
    /// This is the only factory that sets Entry, so Entry.HasValue holds exactly for Matched
    /// results.
    /// </summary>
    internal static TenantDomainParseResult Matched(
        string host, string baseDomain, string? slug, TenantEntryType entry)
        => new(TenantDomainParseStatus.Matched, host, baseDomain, slug, entry, null);

    internal static TenantDomainParseResult Invalid(string? host, string reason)
        => new(TenantDomainParseStatus.Invalid, host, null, null, null, reason);

    internal static TenantDomainParseResult None(string? host, string reason)
        => new(TenantDomainParseStatus.None, host, null, null, null, reason);

    /// <summary>
    /// Example output: "Matched(host=admin.example.com, base=example.com, entry=Admin, slug=-)" or
    /// "None(host=ops.example.com, reason=infra-host)".
    /// </summary>
    public override string ToString() => Status == TenantDomainParseStatus.Matched
        ? $"Matched(host={Host}, base={BaseDomain}, entry={Entry}, slug={Slug ?? "-"})"
        : $"{Status}(host={Host}, reason={Reason})";
}

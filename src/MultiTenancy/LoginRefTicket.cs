/*
 * Lets a long local login return address be replaced by a short random key. ShouldUseShortRef
 * decides when to do this, CreateKey makes the key, and BuildCacheKey names the cache entry for a
 * serialized LoginRefTicket. BuildShortRefRouteValues builds the redirect query that carries the
 * key under "ref". On the way back, IsValidKey screens the key and TryDeserialize rebuilds the
 * ticket, rejecting one without a ReturnUrl. SwitchTenantLoginLink separately builds login route
 * values that carry the return address plus the switch-tenant flag.
 */
using System.Security.Cryptography;
using System.Text.Json;

namespace RenraTia.MultiTenancy;

/// <summary>
/// 短引用所保存的登录票据，以 JSON 序列化后存入缓存。
/// </summary>
public class LoginRefTicket
{
    /// <summary>登录页的本地 ReturnUrl（如 <c>/Account/Login?ReturnUrl=...</c>），不是完整的外部 URL。</summary>
    public string ReturnUrl { get; set; } = string.Empty;

    /// <summary>登录页的 ReturnUrlHash（可留空）。</summary>
    public string? ReturnUrlHash { get; set; }
}

/// <summary>
/// 登录短引用的常量与工具：过长的本地 ReturnUrl 以一个短 key 代替，原值存入缓存。
/// </summary>
public static class LoginRefLink
{
    /// <summary>短引用的查询参数名。</summary>
    public const string ParameterName = "ref";

    /// <summary>缓存 key 前缀。见 <see cref="BuildCacheKey"/>。</summary>
    public const string CacheKeyPrefix = "lnx:loginref:";

    /// <summary>ReturnUrl 与 ReturnUrlHash 的合计长度超过此值时改用短引用。</summary>
    public const int DefaultLengthThreshold = 120;

    /// <summary>短引用 key 的默认长度。</summary>
    public const int DefaultKeyLength = 12;

    /// <summary>短引用 key 最短长度。</summary>
    public const int MinKeyLength = 8;

    /// <summary>短引用 key 最长长度。</summary>
    public const int MaxKeyLength = 16;

    /// <summary>短引用 key 的字符集（数字 + 大、小写字母）。</summary>
    public const string KeyCharset = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

    /// <summary>短引用票据在缓存中的有效期。</summary>
    public static readonly TimeSpan Lifetime = TimeSpan.FromMinutes(10);

    /// <summary>
    /// Lists ReturnUrl and ReturnUrlHash so the long values the key replaces drop out of the
    /// redirect query. It also lists "ref" so an incoming key is not carried over.
    /// </summary>
    private static readonly string[] ReservedQueryParameterNames = { "ReturnUrl", "ReturnUrlHash", ParameterName };

    /// <summary>判断是否应为 <paramref name="returnUrl"/> 使用短引用：仅限本地且非空的 ReturnUrl，
    /// 且 ReturnUrl + ReturnUrlHash 的合计长度超过阈值（负阈值按 0 处理）。</summary>
    public static bool ShouldUseShortRef(
        string? returnUrl,
        string? returnUrlHash,
        bool isLocalReturnUrl,
        int lengthThreshold = DefaultLengthThreshold)
    {
        if (!isLocalReturnUrl || string.IsNullOrEmpty(returnUrl)) return false;
        if (lengthThreshold < 0) lengthThreshold = 0;
        // The comparison is strict: with the default 120, a 100-character ReturnUrl plus a
        // 20-character hash stays inline, while a total of 121 switches to a short reference.
        return returnUrl.Length + (returnUrlHash?.Length ?? 0) > lengthThreshold;
    }

    /// <summary>判断字符是否为合法 key 字符（数字或字母）。</summary>
    public static bool IsKeyChar(char c) =>
        (c >= '0' && c <= '9') || (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z');

    /// <summary>校验 key：长度在 <see cref="MinKeyLength"/>..<see cref="MaxKeyLength"/> 之间且只含合法字符。</summary>
    public static bool IsValidKey(string? key)
    {
        if (string.IsNullOrEmpty(key)) return false;
        // Accepts 8 to 16 characters inclusive, the same range CreateKey enforces, so every
        // generated key passes.
        if (key.Length < MinKeyLength || key.Length > MaxKeyLength) return false;
        foreach (var c in key)
        {
            if (!IsKeyChar(c)) return false;
        }
        return true;
    }

    /// <summary>用 <see cref="RandomNumberGenerator"/> 生成指定长度的 key；长度超出 8~16 范围时抛出
    /// <see cref="ArgumentOutOfRangeException"/>。</summary>
    public static string CreateKey(int length = DefaultKeyLength)
    {
        if (length < MinKeyLength || length > MaxKeyLength)
            throw new ArgumentOutOfRangeException(nameof(length), length,
                $"短引用 key 长度必须在 {MinKeyLength}-{MaxKeyLength} 之间。");
        // Each character is drawn uniformly from the 62-symbol KeyCharset by the cryptographic
        // generator, so a default 12-character key has 62^12 possible values.
        return RandomNumberGenerator.GetString(KeyCharset.AsSpan(), length);
    }

    /// <summary>生成分布式缓存 key（<c>lnx:loginref:{key}</c>）。</summary>
    public static string BuildCacheKey(string key) => CacheKeyPrefix + key;

    /// <summary>判断查询参数名是否为短引用保留的参数名（不区分大小写）。</summary>
    public static bool IsReservedQueryParameterName(string? name)
    {
        if (string.IsNullOrEmpty(name)) return false;
        foreach (var reserved in ReservedQueryParameterNames)
        {
            if (string.Equals(name, reserved, StringComparison.OrdinalIgnoreCase)) return true;
        }
        return false;
    }

    /// <summary>生成短引用重定向的路由值：保留当前查询中非保留、非空的参数，并加上短引用 key。
    /// key 不合法时抛出 <see cref="ArgumentException"/>。</summary>
    public static IDictionary<string, object?> BuildShortRefRouteValues(
        IEnumerable<KeyValuePair<string, string>> currentQuery, string key)
    {
        ArgumentNullException.ThrowIfNull(currentQuery);
        if (!IsValidKey(key))
            throw new ArgumentException("短引用 key 形态不合法。", nameof(key));

        // Names are compared ordinally here, so query names that differ only in case stay separate
        // entries, while the reserved-name check ignores case.
        var values = new Dictionary<string, object?>(StringComparer.Ordinal);
        foreach (var kv in currentQuery)
        {
            // Drops entries with an empty name or an empty value, plus ReturnUrl, ReturnUrlHash
            // and ref in any casing.
            if (string.IsNullOrEmpty(kv.Key) || IsReservedQueryParameterName(kv.Key) || string.IsNullOrEmpty(kv.Value))
                continue;
            values[kv.Key] = kv.Value;
        }
        // Set last so the new key is the only "ref"; a variant such as "REF" was already filtered
        // out and cannot sit beside it.
        values[ParameterName] = key;
        return values;
    }

    /// <summary>判断 URL 是否指向应用首页（null、空白、<c>~</c>、<c>~/</c> 或 <c>/</c>）。</summary>
    public static bool IsAppHomeUrl(string? url)
    {
        // Null and whitespace-only input count as home, and surrounding spaces are ignored, so "
        // ~/ " also matches.
        if (url == null) return true;
        var trimmed = url.Trim();
        return trimmed.Length == 0 || trimmed == "~/" || trimmed == "~" || trimmed == "/";
    }

    /// <summary>由 scheme + baseDomain 拼出平台首页 URL（如 <c>https://localhost/</c>）；
    /// scheme 缺省为 https，baseDomain 为空时返回 <c>/</c>。</summary>
    public static string BuildPlatformHomeUrl(string? scheme, string? baseDomain)
    {
        var normalizedScheme = string.IsNullOrWhiteSpace(scheme) ? "https" : scheme.Trim().ToLowerInvariant();
        // Only spaces and slashes at the ends are removed, so a domain with a trailing slash still
        // gets exactly one slash after it. A blank domain gives the relative root whatever the
        // scheme.
        var domain = string.IsNullOrWhiteSpace(baseDomain) ? string.Empty : baseDomain.Trim().Trim('/');
        return domain.Length == 0 ? "/" : $"{normalizedScheme}://{domain}/";
    }

    /// <summary>
    /// Web defaults use camelCase names and case-insensitive property matching, so a ticket written
    /// by Serialize reads back in TryDeserialize even if the JSON casing differs.
    /// </summary>
    private static readonly JsonSerializerOptions SerializerOptions = new(JsonSerializerDefaults.Web);

    /// <summary>序列化登录票据。</summary>
    public static string Serialize(LoginRefTicket ticket)
    {
        ArgumentNullException.ThrowIfNull(ticket);
        return JsonSerializer.Serialize(ticket, SerializerOptions);
    }

    /// <summary>反序列化登录票据；JSON 为空、无效或 ReturnUrl 为空时返回 false。</summary>
    public static bool TryDeserialize(string? json, out LoginRefTicket? ticket)
    {
        ticket = null;
        if (string.IsNullOrWhiteSpace(json)) return false;
        try
        {
            var parsed = JsonSerializer.Deserialize<LoginRefTicket>(json, SerializerOptions);
            // A JSON null literal gives a null result, and a missing or empty ReturnUrl makes the
            // ticket unusable; both report failure.
            if (parsed == null || string.IsNullOrEmpty(parsed.ReturnUrl)) return false;
            ticket = parsed;
            return true;
        }
        catch (JsonException)
        {
            // Only malformed JSON is caught here, and ticket stays null on every false path.
            return false;
        }
    }
}

/// <summary>
/// "切换租户"登录入口的路由参数与值常量。
/// </summary>
public static class SwitchTenantLoginLink
{
    /// <summary>切换租户标识的查询参数名，值见 <see cref="ParameterValue"/>。</summary>
    public const string ParameterName = "switchTenant";

    /// <summary>表示请求切换租户的参数值（见 <see cref="IsSwitchTenantRequested"/>）。</summary>
    public const string ParameterValue = "1";

    /// <summary>登录成功后目的地的路由参数名，与 ABP 一致。</summary>
    public const string ReturnUrlKey = "ReturnUrl";

    /// <summary>登录成功后目的地 hash 的路由参数名，与 ABP 一致。</summary>
    public const string ReturnUrlHashKey = "ReturnUrlHash";

    /// <summary>判断参数值是否请求了切换租户。</summary>
    public static bool IsSwitchTenantRequested(string? value) =>
        string.Equals(value, ParameterValue, StringComparison.Ordinal);

    /// <summary>生成"切换租户"入口的路由值：返回地址参数加切换租户标识。</summary>
    public static IDictionary<string, object?> BuildSwitchRouteValues(string? returnUrl, string? returnUrlHash)
    {
        // Starts from the back-route values so the switch link carries the same return parameters,
        // then adds switchTenant=1.
        var values = BuildBackRouteValues(returnUrl, returnUrlHash);
        values[ParameterName] = ParameterValue;
        return values;
    }

    /// <summary>生成返回登录页的路由值：仅包含非空的返回地址参数。</summary>
    public static IDictionary<string, object?> BuildBackRouteValues(string? returnUrl, string? returnUrlHash)
    {
        var values = new Dictionary<string, object?>(StringComparer.Ordinal);
        // Empty strings are skipped as well as null, so no blank return parameter appears in the
        // link.
        if (!string.IsNullOrEmpty(returnUrl)) values[ReturnUrlKey] = returnUrl;
        if (!string.IsNullOrEmpty(returnUrlHash)) values[ReturnUrlHashKey] = returnUrlHash;
        return values;
    }
}

/*
 * Defines tenant slug and database-name rules plus column length limits. LegalizeDatabaseName
 * turns any input into a name that IsValidDatabaseName accepts: it lowercases, strips an existing
 * prefix, maps other characters to underscores, and trims underscores. It then falls back to
 * "tenant" when nothing is left and cuts the body to fit 63 characters with the "RenraTia_"
 * prefix. IsReserved checks a slug against the case-insensitive reserved set.
 */
namespace RenraTia.MultiTenancy;

/// <summary>
/// 租户管理的常量（正则、长度限值、保留字）以及租户库名的规范化与校验。
/// </summary>
public static class TenantDomainConsts
{
    // ---- SLUG ----

    /// <summary>租户 slug 的正则表达式（<c>^[a-z][a-z0-9-]{2,29}$</c>：3~30 位、小写字母开头，其余为小写字母/数字/连字符）。</summary>
    public const string SlugPattern = "^[a-z][a-z0-9-]{2,29}$";

    /// <summary>slug 最小长度。</summary>
    public const int SlugMinLength = 3;

    /// <summary>slug 最大长度。</summary>
    public const int SlugMaxLength = 30;

    // ---- 库名 ----

    /// <summary>租户库名前缀（<c>RenraTia_&lt;规范化名&gt;</c>）。</summary>
    public const string DatabaseNamePrefix = "RenraTia_";

    /// <summary>库名最大长度（PostgreSQL 标识符上限 63）。</summary>
    public const int MaxDatabaseNameLength = 63;

    // ---- 字段长度 ----

    /// <summary><c>AbpTenantDomains.Host</c> 的最大长度（域名上限 253）。</summary>
    public const int HostMaxLength = 253;

    /// <summary><c>AbpTenantDomains.RedirectToHost</c> 的最大长度。</summary>
    public const int RedirectToHostMaxLength = 253;

    /// <summary><c>MigrationDatabases.Server</c> 的最大长度（域名上限 253）。</summary>
    public const int ServerMaxLength = 253;

    /// <summary><c>MigrationDatabases.DatabaseName</c> 的最大长度（PostgreSQL 63）。</summary>
    public const int DatabaseNameMaxLength = MaxDatabaseNameLength;

    /// <summary><c>MigrationDatabases.UserName</c> 的最大长度。</summary>
    public const int UserNameMaxLength = 128;

    /// <summary><c>MigrationDatabases.EncryptedPassword</c> 的最大长度。</summary>
    public const int EncryptedPasswordMaxLength = 512;

    /// <summary><c>MigrationDatabases.ServerGroup</c> 的最大长度。</summary>
    public const int ServerGroupMaxLength = 64;

    /// <summary><c>MigrationDatabases.LastError</c> 的最大长度。</summary>
    public const int LastErrorMaxLength = 1024;

    /// <summary><c>MigrationDatabases.LastHealthMessage</c> 的最大长度。</summary>
    public const int LastHealthMessageMaxLength = 256;

    /// <summary><c>TargetContentVersion</c>/<c>CurrentContentVersion</c> 的最大长度。</summary>
    public const int ContentVersionMaxLength = 32;

    /// <summary><c>TenantContentPublish.BatchNo</c> 的最大长度。</summary>
    public const int BatchNoMaxLength = 32;

    /// <summary><c>TenantContentPublish.ScopeValue</c> 的最大长度。</summary>
    public const int ScopeValueMaxLength = 2000;

    /// <summary>内容发布任务处于运行中超过此分钟数即视为超时。</summary>
    public const int ContentPublishRunningTimeoutMinutes = 30;

    // ---- 发布记录 ----

    /// <summary>租户名快照的最大长度（租户可改名）。</summary>
    public const int TenantNameSnapshotMaxLength = 256;

    /// <summary><c>TenantContentPublish.ErrorStep</c> 的最大长度。</summary>
    public const int ErrorStepMaxLength = 64;

    /// <summary><c>TenantContentPublish.ErrorMessage</c> 的最大长度。</summary>
    public const int ErrorMessageMaxLength = 1024;

    // ---- 平台 ----

    /// <summary>平台自身租户的 slug。</summary>
    public const string PlatformTenantSlug = "platform";

    /// <summary>缺失配置时使用的基础域名。</summary>
    public const string DefaultBaseDomain = "localhost";

    // ---- 同步状态 ----

    /// <summary>宿主库同步状态记录的名称。</summary>
    public const string HostDatabaseSyncStateName = "host";

    // ---- 校验 ----

    /// <summary>判断 slug 是否为保留字（不区分大小写），见 <see cref="ReservedSlugs"/>。</summary>
    public static bool IsReserved(string? slug) =>
        !string.IsNullOrWhiteSpace(slug) && ReservedSlugs.Contains(slug);

    /// <summary>把任意名称规范化为合法库名：trim、小写、去掉已有的 <see cref="DatabaseNamePrefix"/>，
    /// 非 <c>[a-z0-9]</c> 字符变成 <c>_</c>，去掉首尾下划线，空则用 <c>tenant</c>，
    /// 并截断到总长不超过 <see cref="MaxDatabaseNameLength"/>，最后加上前缀。</summary>
    public static string LegalizeDatabaseName(string? rawName)
    {
        // Null becomes an empty string, which later falls back to "tenant".
        var name = (rawName ?? string.Empty).Trim().ToLowerInvariant();
        // The prefix is compared in lowercase because the input was just lowercased, so
        // "RenraTia_Foo" and "renratia_foo" both become "foo", not "renratia_foo".
        if (name.StartsWith(DatabaseNamePrefix.ToLowerInvariant(), StringComparison.Ordinal))
            name = name[DatabaseNamePrefix.Length..];

        var sb = new System.Text.StringBuilder(name.Length);
        foreach (var ch in name)
        {
            // ASCII capitals already arrive as lowercase after the invariant lowercasing, so only
            // lowercase letters and digits pass through unchanged.
            if (ch is >= 'a' and <= 'z') { sb.Append(ch); continue; }
            if (ch is >= '0' and <= '9') { sb.Append(ch); continue; }
            if (ch is '-' or '_') { sb.Append('_'); continue; } // 连字符与下划线统一为下划线。
            // Spaces and all other characters also become underscores, one each with no
            // collapsing, so "a  b" gives "a__b".
            sb.Append('_');
        }

        // Trimming here turns "--x--" into "x", and input made only of separators becomes empty.
        var body = sb.ToString().Trim('_');
        if (body.Length == 0) body = "tenant";
        // With the 9-character prefix, the body may hold at most 54 characters.
        var maxBodyLen = MaxDatabaseNameLength - DatabaseNamePrefix.Length;
        if (body.Length > maxBodyLen)
        {
            // Cutting can leave trailing underscores, which are trimmed, so a 60-character body
            // whose 54th character is an underscore ends up 53 characters or shorter.
            body = body[..maxBodyLen].TrimEnd('_');
            if (body.Length == 0) body = "tenant";
        }
        return DatabaseNamePrefix + body;
    }

    /// <summary>校验库名：以 <c>RenraTia_</c> 开头、总长不超过上限，其后非空且只含 <c>[a-z0-9_]</c>。</summary>
    public static bool IsValidDatabaseName(string? databaseName)
    {
        if (string.IsNullOrWhiteSpace(databaseName)) return false;
        if (databaseName.Length > MaxDatabaseNameLength) return false;
        // The prefix check is case-sensitive, so "renratia_x" fails here even though
        // LegalizeDatabaseName accepts it as input.
        if (!databaseName.StartsWith(DatabaseNamePrefix, StringComparison.Ordinal)) return false;
        var body = databaseName[DatabaseNamePrefix.Length..];
        // The bare prefix "RenraTia_" on its own is rejected.
        if (body.Length == 0) return false;

        foreach (var ch in body)
        {
            var lower = ch is >= 'a' and <= 'z';
            var digit = ch is >= '0' and <= '9';
            // Uppercase letters and hyphens in the body fail, so a name must already be in the
            // form LegalizeDatabaseName produces.
            if (!lower && !digit && ch != '_') return false;
        }

        return true;
    }

    /// <summary>保留 slug（不区分大小写）。</summary>
    public static readonly HashSet<string> ReservedSlugs = new(StringComparer.OrdinalIgnoreCase)
    {
        // 门户与认证
        "www", "admin", "teacher","student", "public", "portal", "console", "dashboard", "auth", "account",
        "accounts", "login", "logout", "signin", "signout", "oauth", "oidc", "sso", "token", "jwt",

        // 邮件与文件传输
        "mail", "email", "webmail", "smtp", "imap", "pop", "ftp", "sftp",

        // 静态资源
        "static", "assets", "asset", "img", "images", "media", "video", "files", "file", "download", "upload",

        // 接口与系统
        "api", "app", "apps", "ops", "operation", "root", "system", "sys", "internal", "private",

        // 运维与监控
        "status", "health", "monitor", "metrics", "grafana", "prometheus", "kibana", "redis",
        "db", "database", "postgres", "pgadmin", "sql",

        // 网络
        "vpn", "ssh", "dns", "ns", "ns1", "ns2", "mx",

        // 构建与部署
        "cdn", "ci", "cd", "build", "deploy", "git", "gitlab", "github", "jenkins", "backup", "bak", "archive",

        // 日志
        "log", "logs",

        // 开发与测试环境
        "local", "localhost", "test", "testing", "staging", "stage", "dev",
        "preview", "demo", "sandbox",

        // 品牌/管理
        "renratia", "manage", "management", "manager",

        // 文档与帮助
        "docs", "doc", "help", "support",
    };
}

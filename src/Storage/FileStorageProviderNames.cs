/*
 * Maps storage backend names and their aliases onto three canonical providers: Database,
 * FileSystem and S3. Normalize is the single entry point: a blank name means Database and an
 * unknown name throws. IsKnown checks a name without throwing, ToDisplayName labels the canonical
 * result, and NormalizeFallback builds an ordered fallback chain from configured names.
 */
namespace RenraTia.Storage;

/// <summary>
/// 文件存储后端名称与别名（Database / FileSystem / S3）。
/// </summary>
public static class FileStorageProviderNames
{
    public const string Database = "Database";
    public const string FileSystem = "FileSystem";
    public const string S3 = "S3";

    public static readonly string[] All = [Database, FileSystem, S3];

    /// <summary>
    /// Lookup is case-insensitive and done on the trimmed name, so "minio", "MINIO" and "MinIO" all
    /// match; the vendor names listed for S3-compatible services all resolve to S3.
    /// </summary>
    private static readonly Dictionary<string, string> Aliases = new(StringComparer.OrdinalIgnoreCase)
    {
        ["Database"] = Database,
        ["Db"] = Database,
        ["FileSystem"] = FileSystem,
        ["Local"] = FileSystem,
        ["Disk"] = FileSystem,
        ["S3"] = S3,
        ["Aws"] = S3,
        ["AwsS3"] = S3,
        ["Minio"] = S3,
        ["MinIO"] = S3,
        ["Aliyun"] = S3,
        ["AliyunOss"] = S3,
        ["Oss"] = S3,
        ["Tencent"] = S3,
        ["QCloud"] = S3,
        ["Cos"] = S3,
        ["Huawei"] = S3,
        ["HuaweiCloud"] = S3,
        ["Obs"] = S3,
        ["Qiniu"] = S3
    };

    public static string Normalize(string? name)
    {
        if (name.IsNullOrWhiteSpace())
        {
            return Database;
        }

        if (!Aliases.TryGetValue(name.Trim(), out var normalized))
        {
            throw new ArgumentException(
                $"未知的文件存储后端「{name}」，可选：Database / FileSystem / S3（或 Minio、Aliyun、Cos、Obs 等别名）。",
                nameof(name));
        }

        return normalized;
    }

    public static bool IsKnown(string? name)
    {
        return !name.IsNullOrWhiteSpace() && Aliases.ContainsKey(name.Trim());
    }

    /// <summary>
    /// Blank names get the Database label, any name that normalizes to S3 falls to the default arm,
    /// and unknown names throw from Normalize.
    /// </summary>
    public static string ToDisplayName(string? name)
    {
        return Normalize(name) switch
        {
            Database => "数据库",
            FileSystem => "本地磁盘",
            _ => "对象存储（S3 兼容）"
        };
    }

    /// <summary>
    /// Example: names ["minio", "Local", "S3"] with activeProvider "S3" gives [FileSystem,
    /// Database]. Both S3 entries are skipped as the active provider, Local becomes FileSystem, and
    /// Database is appended last. Null names give [Database], and Database is appended even when it
    /// is active. A single unknown name throws and ends the whole call.
    /// </summary>
    public static List<string> NormalizeFallback(IEnumerable<string>? names, string activeProvider)
    {
        var result = new List<string>();
        if (names is not null)
        {
            foreach (var name in names)
            {
                var normalized = Normalize(name);
                if (string.Equals(normalized, activeProvider, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                if (!result.Contains(normalized))
                {
                    result.Add(normalized);
                }
            }
        }

        if (!result.Contains(Database))
        {
            result.Add(Database);
        }

        return result;
    }
}

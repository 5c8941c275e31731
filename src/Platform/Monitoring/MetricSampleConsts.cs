namespace RenraTia.Platform.Monitoring;

/// <summary>
/// 监控样本的常量：字段长度、采样间隔、保留期与查询窗口。
/// </summary>
public static class MetricSampleConsts
{
    /// <summary>来源键长度上限。</summary>
    public const int SourceMaxLength = 64;

    /// <summary>机器名长度上限。</summary>
    public const int MachineNameMaxLength = 128;

    /// <summary>每条序列每次写入的间隔（分钟）。</summary>
    public const int IntervalMinutes = 5;

    /// <summary>热数据保留时长（天）。</summary>
    public const int RetentionDays = 7;

    /// <summary>监控摘要默认查询窗口的小时数。</summary>
    public const int DefaultRangeHours = 24;

    /// <summary>按窗口时长选择聚合桶大小（分钟）：≤6 小时为 5；≤24 小时为 30；更长为 120。</summary>
    public static int ResolveBucketMinutes(int rangeHours) =>
        rangeHours <= 6 ? IntervalMinutes : rangeHours <= DefaultRangeHours ? 30 : 120;

    /// <summary>可接受的窗口小时数（白名单；前端与服务端共用）。</summary>
    public static readonly int[] RangeHours = { 6, 24, 168 };
}

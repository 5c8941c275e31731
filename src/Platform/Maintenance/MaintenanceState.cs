namespace RenraTia.Platform.Maintenance;

/// <summary>维护模式的状态对象。</summary>
public class MaintenanceState
{
    /// <summary>是否开启维护模式。</summary>
    public bool Enabled { get; set; }

    /// <summary>维护公告文本（按纯文本展示）。</summary>
    public string? Message { get; set; }

    /// <summary>预计结束时间（文本，仅作展示）。</summary>
    public string? ExpectedEnd { get; set; }

    /// <summary>维护期间允许访问的 IP 列表。</summary>
    public string? AllowedIps { get; set; }

    /// <summary>最后一次修改者（审计用，可留空）。</summary>
    public string? UpdatedBy { get; set; }

    /// <summary>最后一次修改时间。</summary>
    public DateTime? UpdatedAt { get; set; }

    /// <summary>维护是否生效；等同于 <see cref="Enabled"/>。</summary>
    public bool IsActive => Enabled;
}

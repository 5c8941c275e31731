using System.Diagnostics;
using System.Diagnostics.Metrics;

namespace RenraTia.Platform.Telemetry;

/// <summary>
/// RenraTia 自定义 OpenTelemetry 仪器（"Meter"与"ActivitySource"），由 Domain.Shared 静态暴露，
/// 供 Application 等层累加计数器/记录 span，而不必直接依赖任何具体的导出器或 SDK。
/// <para>
/// 命名约定：计数器/度量以 <c>renratia.&lt;module&gt;.&lt;动作&gt;</c> 命名（如
/// <c>renratia.leave.approvals</c>、<c>renratia.tenant.inspections</c>）。计数器集中放在本类中，
/// 以免产生仪器泛滥。
/// </para>
/// </summary>
public static class RenraTiaTelemetry
{
    /// <summary>资源级服务名（OpenTelemetry <c>service.name</c>）。</summary>
    public const string ServiceName = "RenraTia";

    /// <summary><see cref="ActivitySource"/> 的名称，供 OpenTelemetry SDK 订阅。</summary>
    public const string ActivitySourceName = ServiceName;

    /// <summary><see cref="Meter"/> 的名称，供 OpenTelemetry SDK 订阅。</summary>
    public const string MeterName = ServiceName;

    /// <summary>
    /// 应用的 <see cref="ActivitySource"/>，供需要手动 tracing 的代码路径使用（后台任务、长时运行
    /// 工作流等）。
    /// </summary>
    public static readonly ActivitySource ActivitySource = new(ActivitySourceName, "1.0.0");

    /// <summary>应用的度量仪表，<see cref="Meter"/>，用于自定义计数器与直方图。</summary>
    public static readonly Meter Meter = new(MeterName, "1.0.0");

    /// <summary>
    /// 以 <c>decision</c> 维度区分的请假审批动作次数（终审通过/推进下一级/驳回/撤回）。
    /// 可从该计数器分析出审批通过率/驳回率。
    /// </summary>
    public static readonly Counter<long> LeaveApprovals = Meter.CreateCounter<long>(
        "renratia.leave.approvals",
        unit: "{decision}",
        description: "请假审批动作次数，按 decision 维度区分终审通过/推进下一级/驳回/撤回");

    /// <summary>宿主管理员跨租户查看运营快照的次数。</summary>
    public static readonly Counter<long> TenantInspections = Meter.CreateCounter<long>(
        "renratia.tenant.inspections",
        unit: "{inspection}",
        description: "宿主管理员跨租户查看运营快照的次数");

    /// <summary>
    /// 以 <c>bizCode</c> 维度区分的发号器成功取号次数。可从该计数器分析出各业务线的单号生成速率。
    /// </summary>
    public static readonly Counter<long> NumberingIssued = Meter.CreateCounter<long>(
        "renratia.numbering.issued",
        unit: "{number}",
        description: "发号器成功取号次数，按 bizCode 维度区分");
}

/*
 * Metrics an alert rule can watch, numbered from 1.
 */
namespace RenraTia.Platform.Monitoring;

public enum MetricAlertKind
{
    Cpu = 1,
    WorkingSetMb = 2,
    DbConnections = 3
}

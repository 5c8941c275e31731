/*
 * Setting keys for maintenance mode: the on/off switch, the message, the expected end and the
 * allowed IPs, all under RenraTia.Maintenance.
 */
namespace RenraTia.Platform.Maintenance;

public static class MaintenanceSettingNames
{
    public const string Enabled = "RenraTia.Maintenance.Enabled";
    public const string Message = "RenraTia.Maintenance.Message";
    public const string ExpectedEnd = "RenraTia.Maintenance.ExpectedEnd";
    public const string AllowedIps = "RenraTia.Maintenance.AllowedIps";
}

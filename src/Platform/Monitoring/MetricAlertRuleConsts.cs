/*
 * Bounds for metric alert rules: name and receiver lengths, 1 to 30 consecutive points, and 0 to
 * 1440 minutes of cooldown.
 */
namespace RenraTia.Platform.Monitoring;

public static class MetricAlertRuleConsts
{
    public const int NameMaxLength = 64;
    public const int MinConsecutivePoints = 1;
    public const int MaxConsecutivePoints = 30;
    public const int DefaultConsecutivePoints = 3;
    public const int MinCooldownMinutes = 0;
    /// <summary>
    /// 1440 minutes is one day; both defaults, 3 points and 60 minutes, fall inside their ranges.
    /// </summary>
    public const int MaxCooldownMinutes = 1440;
    public const int DefaultCooldownMinutes = 60;
    public const int EmailReceiverMaxLength = 256;
    public const int WeComWebhookMaxLength = 512;
}

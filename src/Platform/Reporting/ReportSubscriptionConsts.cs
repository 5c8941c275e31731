/*
 * Length limits for report subscriptions, including a 64-character cron text and a 512-character
 * recipients list.
 */
namespace RenraTia.Platform.Reporting;

public static class ReportSubscriptionConsts
{
    public const int NameMaxLength = 128;
    public const int ProviderKeyMaxLength = 64;
    public const int CronMaxLength = 64;
    public const int FilterTextMaxLength = 256;
    public const int RecipientsMaxLength = 512;
    public const int LastResultMaxLength = 512;
}

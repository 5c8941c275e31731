/*
 * Length limits and numeric caps for enrollment orders and refunds, so every layer that checks
 * these fields agrees on the same sizes.
 */
namespace RenraTia.Education;

public static class EnrollmentOrderConsts
{
    public const int OrderNoMaxLength = 32;
    public const int RefundNoMaxLength = 32;
    public const int SnapshotNameMaxLength = 128;
    public const int ExternalTransactionIdMaxLength = 64;
    public const int RemarkMaxLength = 256;
    public const int CancelReasonMaxLength = 256;
    /// <summary>
    /// Caps how many line items one order may hold.
    /// </summary>
    public const int MaxItemsPerOrder = 10;
    /// <summary>默认报名缴费截止分钟数。</summary>
    public const int DefaultExpireMinutes = 30;
}

/*
 * Length limits for subscription orders, plus a cap of 60 months, that is five years, per order.
 */
namespace RenraTia.Platform;

public static class TenantSubscriptionOrderConsts
{
    public const int OrderNoMaxLength = 32;
    public const int EditionSnapshotMaxLength = 64;
    public const int PaymentMethodMaxLength = 32;
    public const int ExternalOrderNoMaxLength = 64;
    public const int RemarkMaxLength = 512;
    public const int MaxMonths = 60;
}

/*
 * Enumerations for the enrollment order lifecycle: order status, payment method, order source,
 * refund mode and refund status.
 */
namespace RenraTia.Education;

/// <summary>
/// Values start at 1, so a default zero value matches no named status.
/// </summary>
public enum EnrollmentOrderStatus
{
    Pending = 1,
    PartiallyPaid = 2,
    Paid = 3,
    Closed = 4,
    Refunding = 5,
    PartiallyRefunded = 6,
    Refunded = 7
}

public enum EnrollmentPayMethod
{
    WeChat = 1,
    Alipay = 2,
    Manual = 3,
    BankTransfer = 4,
    Cash = 5
}

public enum EnrollmentOrderSource
{
    Admin = 1,
    Portal = 2
}

public enum EnrollmentRefundMode
{
    Full = 1,
    Partial = 2
}

public enum EnrollmentRefundStatus
{
    Pending = 1,
    Approved = 2,
    Refunded = 3,
    Failed = 4,
    Rejected = 5
}

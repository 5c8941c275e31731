/*
 * Monthly-closing check failure codes. Each value is spelled exactly like its constant name, for
 * example PaymentMismatch is "PaymentMismatch".
 */
namespace RenraTia.Education;

/// <summary>月结检查异常码。</summary>
public static class EnrollmentClosingCheckCodes
{
    public const string DuplicateTransaction = "DuplicateTransaction";

    public const string PaymentMismatch = "PaymentMismatch";

    public const string MissingPayment = "MissingPayment";

    public const string RefundMismatch = "RefundMismatch";

    public const string ClosedWithPayment = "ClosedWithPayment";
}

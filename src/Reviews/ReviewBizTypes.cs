/*
 * Review business type names; each value is the same as its constant's name.
 */
namespace RenraTia.Reviews;

public static class ReviewBizTypes
{
    public const string Invoice = "Invoice";
    public const string ConsumptionAdjust = "ConsumptionAdjust";
    public const string EnrollmentRefund = "EnrollmentRefund";
}

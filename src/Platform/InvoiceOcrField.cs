/*
 * Camel-case key names for fields read from an invoice by OCR, grouped as invoice identity, buyer,
 * seller and amounts.
 */
namespace RenraTia.Platform;

public static class InvoiceOcrField
{
    public const string InvoiceNo = "invoiceNo";
    public const string InvoiceCode = "invoiceCode";
    public const string InvoiceDate = "invoiceDate";
    public const string CheckCode = "checkCode";

    public const string BuyerName = "buyerName";
    public const string BuyerTaxNo = "buyerTaxNo";
    public const string BuyerAddressPhone = "buyerAddressPhone";
    public const string BuyerBankAccount = "buyerBankAccount";

    public const string SellerName = "sellerName";
    public const string SellerTaxNo = "sellerTaxNo";

    /// <summary>
    /// Amounts appear both as figures and, in TotalAmountInWords, as written text.
    /// </summary>
    public const string AmountWithoutTax = "amountWithoutTax";
    public const string TaxAmount = "taxAmount";
    public const string TotalAmount = "totalAmount";
    public const string TotalAmountInWords = "totalAmountInWords";
}

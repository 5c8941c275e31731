/*
 * Length limits for invoice request fields, covering buyer tax and bank details, delivery by email
 * or express, and the orders covered.
 */
namespace RenraTia.Platform;

public static class InvoiceRequestConsts
{
    public const int RequestNoMaxLength = 32;
    public const int TitleMaxLength = 128;
    public const int TaxNoMaxLength = 32;
    public const int BankNameMaxLength = 64;
    public const int BankAccountMaxLength = 64;
    public const int RegisterAddressMaxLength = 256;
    public const int RegisterPhoneMaxLength = 32;
    /// <summary>
    /// With up to 50 orders per request, 32-character order numbers alone take 1600 of these 2000
    /// characters.
    /// </summary>
    public const int OrderNosMaxLength = 2000;
    public const int ReceiverEmailMaxLength = 128;
    public const int ReceiverPhoneMaxLength = 32;
    public const int InvoiceNoMaxLength = 64;
    public const int ExpressCompanyMaxLength = 64;
    public const int ExpressNoMaxLength = 64;
    public const int ReasonMaxLength = 256;
    public const int RemarkMaxLength = 256;
    public const int MaxOrdersPerRequest = 50;
}

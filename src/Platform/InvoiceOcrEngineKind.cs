/*
 * Invoice OCR engine choices; None is zero and thus the default.
 */
namespace RenraTia.Platform;

public enum InvoiceOcrEngineKind
{
    None = 0,
    PdfText = 1,
    Gateway = 2
}

/*
 * Upload rules for invoice recognition: size, text and message limits, the accepted extensions,
 * and checks that classify a file name by its extension. The image set is the allowed set without
 * PDF.
 */
namespace RenraTia.Platform;

public static class InvoiceOcrConsts
{
    public const int DefaultMaxFileSizeMb = 10;
    public const int MaxTextLength = 60000;
    public const int FileNameMaxLength = 256;
    public const int ContentTypeMaxLength = 128;
    public const int ErrorMessageMaxLength = 512;
    public const int RawTextPreviewMaxLength = 4000;

    public const string PdfContentType = "application/pdf";

    public static readonly string[] AllowedExtensions =
    [
        ".pdf", ".jpg", ".jpeg", ".png", ".bmp", ".webp"
    ];

    public static readonly string[] ImageExtensions =
    [
        ".jpg", ".jpeg", ".png", ".bmp", ".webp"
    ];

    public static bool IsImage(string? fileName)
    {
        // The extension is lowercased, so "SCAN.PNG" counts; null or a name without an extension
        // gives an empty string, which matches nothing.
        var ext = Path.GetExtension(fileName ?? string.Empty).ToLowerInvariant();
        return Array.IndexOf(ImageExtensions, ext) >= 0;
    }

    public static bool IsAllowed(string? fileName)
    {
        var ext = Path.GetExtension(fileName ?? string.Empty).ToLowerInvariant();
        return Array.IndexOf(AllowedExtensions, ext) >= 0;
    }
}

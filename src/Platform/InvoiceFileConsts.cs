/*
 * Sets the invoice attachment size limit and decides, from the file name alone, whether an
 * upload's extension is one of the accepted PDF or image formats.
 */
using Volo.Abp;

namespace RenraTia.Platform;

/// <summary>
/// 发票附件上传约束：单文件 &lt;= 10MB，限定常见票据格式。
/// </summary>
public static class InvoiceFileConsts
{
    /// <summary>单文件上限（字节）= 10MB。</summary>
    public const long MaxFileSizeBytes = MaxFileSizeMb * 1024 * 1024;

    /// <summary>单文件上限（MB）——供前端展示 / 报错文案使用。</summary>
    public const int MaxFileSizeMb = 10;

    /// <summary>允许的文件后缀（小写，含点，与 Path.GetExtension 对齐）。</summary>
    public static readonly string[] AllowedExtensions = { ".pdf", ".jpg", ".jpeg", ".png", ".bmp", ".webp" };

    /// <summary>根据文件名判断后缀是否在允许列表内（大小写不敏感）。</summary>
    public static bool IsAllowed(string? fileName)
    {
        if (fileName.IsNullOrWhiteSpace()) return false;
        // Only the last extension counts, with its dot, so "scan.pdf.exe" gives ".exe" and is
        // rejected; a name with no dot gives an empty extension, and no list entry matches it.
        var ext = System.IO.Path.GetExtension(fileName);
        return AllowedExtensions.Contains(ext, StringComparer.OrdinalIgnoreCase);
    }
}

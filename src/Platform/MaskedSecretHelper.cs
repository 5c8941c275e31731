/*
 * Hides stored secrets behind a fixed six-star mask whatever their length, and on update treats
 * that exact mask as a request to keep the existing value.
 */
namespace RenraTia.Platform;

/// <summary>API Key 等敏感字段脱敏。</summary>
public static class MaskedSecretHelper
{
    public const string Mask = "******";

    public static string? MaskSecret(string? secret)
    {
        return string.IsNullOrWhiteSpace(secret) ? null : Mask;
    }

    /// <summary>更新时：掩码值表示保留原密钥。</summary>
    public static string? UnmaskOrKeep(string? input, string? existing)
    {
        if (input == Mask)
        {
            return existing;
        }

        // For any other input, blank clears the secret to null and everything else is stored
        // trimmed.
        return string.IsNullOrWhiteSpace(input) ? null : input.Trim();
    }
}

/*
 * Masks personal values for display by replacing characters with '*'. Each method returns null,
 * blank or already-masked input (anything containing '*') unchanged, so masking twice leaves the
 * value as it is. Phone and BankCard rebuild their output from the digits only, dropping spaces
 * and dashes. Auto picks a mask from the value's shape and hands it to Email, Phone or IdCard.
 */
namespace RenraTia.Security;

/// <summary>
/// 通用脱敏方法（phone/email/name/idcard/bankcard/auto）。
/// </summary>
public static class SensitiveDataMasker
{
    private const char Mask = '*';

    public static string? Phone(string? value)
    {
        if (string.IsNullOrWhiteSpace(value) || value.Contains(Mask))
        {
            return value;
        }

        var digits = KeepDigits(value);
        if (digits.Length == 0)
        {
            return value;
        }

        // With 8 or more digits it keeps the first three and last four, so "13812345678" (11
        // digits) becomes "138****5678". Shorter inputs keep only the ends, so "12345" gives
        // "1***5", and one or two digits are fully masked.
        if (digits.Length >= 8)
        {
            return digits[..3] + new string(Mask, digits.Length - 7) + digits[^4..];
        }

        if (digits.Length > 2)
        {
            return digits[0] + new string(Mask, digits.Length - 2) + digits[^1];
        }

        return new string(Mask, digits.Length);
    }

    public static string? Email(string? value)
    {
        if (string.IsNullOrWhiteSpace(value) || value.Contains(Mask))
        {
            return value;
        }

        var at = value.IndexOf('@');
        // When there is no '@', or '@' comes first, the value is masked as plain text: "abc"
        // becomes "a*c" and "ab" becomes "**".
        if (at <= 0)
        {
            return value.Length > 2
                ? value[0] + new string(Mask, value.Length - 2) + value[^1]
                : new string(Mask, value.Length);
        }

        var local = value[..at];
        var domain = value[at..];
        if (local.Length <= 1)
        {
            return local + domain;
        }

        var maskLen = Math.Min(3, local.Length - 1);
        return local[0] + new string(Mask, maskLen) + domain;
    }

    public static string? Name(string? value)
    {
        if (string.IsNullOrWhiteSpace(value) || value.Contains(Mask))
        {
            return value;
        }

        return value.Length > 1
            ? value[0] + new string(Mask, value.Length - 1)
            : value;
    }

    public static string? IdCard(string? value)
    {
        var trimmed = value?.Trim();
        if (string.IsNullOrEmpty(trimmed) || trimmed.Contains(Mask))
        {
            return value;
        }

        if (trimmed.Length <= 8)
        {
            return new string(Mask, trimmed.Length);
        }

        // Lengths 9 to 10 keep four characters at each end ("1234567890" becomes "1234**7890"),
        // while longer values keep the first six and last four, so 18 characters yield eight
        // stars. The output is built from the trimmed value, but the early return gives back the
        // untrimmed original.
        return trimmed.Length <= 10
            ? trimmed[..4] + new string(Mask, trimmed.Length - 8) + trimmed[^4..]
            : trimmed[..6] + new string(Mask, trimmed.Length - 10) + trimmed[^4..];
    }

    public static string? BankCard(string? value)
    {
        if (string.IsNullOrWhiteSpace(value) || value.Contains(Mask))
        {
            return value;
        }

        var digits = KeepDigits(value);
        if (digits.Length == 0)
        {
            return value;
        }

        // Only the last four digits remain, so 16 digits become twelve stars followed by the final
        // four.
        return digits.Length > 4
            ? new string(Mask, digits.Length - 4) + digits[^4..]
            : new string(Mask, digits.Length);
    }

    public static string? Auto(string? value)
    {
        if (string.IsNullOrWhiteSpace(value) || value.Contains(Mask))
        {
            return value;
        }

        if (value.Contains('@'))
        {
            return Email(value);
        }

        var digits = KeepDigits(value);
        // Phone is chosen only when the value consists entirely of 11 or 12 digits; the ID check
        // counts digits only, so other characters may also be present, and 17 digits followed by
        // a final check letter X also count as an 18-character ID.
        if (digits.Length == value.Length && digits.Length is 11 or 12)
        {
            return Phone(value);
        }

        if (digits.Length is 15 or 18 || (digits.Length == 17 && value.Trim()[^1] is 'X' or 'x'))
        {
            return IdCard(value);
        }

        return value;
    }

    private static string KeepDigits(string? value)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            return string.Empty;
        }

        var sb = new System.Text.StringBuilder(value.Length);
        foreach (var ch in value)
        {
            if (char.IsDigit(ch))
            {
                sb.Append(ch);
            }
        }

        return sb.ToString();
    }
}

/// <summary>受保护的实体字段。</summary>
public sealed record FieldSecurityField(string Entity, string Field);

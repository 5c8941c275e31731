/*
 * Data masking: each mask's shape, masking twice changing nothing, Auto's choice of mask, and the
 * catalog of protected fields.
 */
using RenraTia.Security;

namespace RenraTia.Tests;

public class SensitiveDataMaskerTests
{
    /// <summary>
    /// Keying each mask by name lets one theory drive every mask through the same two assertions.
    /// </summary>
    private static readonly Dictionary<string, Func<string?, string?>> Masks = new()
    {
        ["Phone"] = SensitiveDataMasker.Phone,
        ["Email"] = SensitiveDataMasker.Email,
        ["Name"] = SensitiveDataMasker.Name,
        ["IdCard"] = SensitiveDataMasker.IdCard,
        ["BankCard"] = SensitiveDataMasker.BankCard,
        ["Auto"] = SensitiveDataMasker.Auto,
    };

    /// <summary>
    /// Phone ignores separators, keeps the first 3 and last 4 digits, and leaves text without
    /// digits unchanged. Email keeps the first character of the part before the '@'. ID cards are
    /// trimmed and keep 6+4 (or 4+4 for ten characters); eight characters are fully masked. Bank
    /// cards drop spaces and keep the last 4. Auto masks emails, 11-digit phones and 18-character
    /// IDs ending in a digit or X, but leaves a hyphenated phone as it is.
    /// </summary>
    [Theory]
    [InlineData("Phone", "138-1234-5678", "138****5678")]
    [InlineData("Phone", "12345", "1***5")]
    [InlineData("Phone", "12", "**")]
    [InlineData("Phone", "n/a", "n/a")]
    [InlineData("Email", "alice@example.com", "a***@example.com")]
    [InlineData("Email", "ab@x.com", "a*@x.com")]
    [InlineData("Email", "a@x.com", "a@x.com")]
    [InlineData("Email", "abc", "a*c")]
    [InlineData("Email", "@x", "**")]
    [InlineData("Name", "张三丰", "张**")]
    [InlineData("Name", "李", "李")]
    [InlineData("IdCard", "110105194912310021", "110105********0021")]
    [InlineData("IdCard", " 123456789012345 ", "123456*****2345")]
    [InlineData("IdCard", "1234567890", "1234**7890")]
    [InlineData("IdCard", "12345678", "********")]
    [InlineData("BankCard", "6222 0212 3456 7890", "************7890")]
    [InlineData("BankCard", "123", "***")]
    [InlineData("Auto", "bob@example.com", "b**@example.com")]
    [InlineData("Auto", "13812345678", "138****5678")]
    [InlineData("Auto", "110105194912310021", "110105********0021")]
    [InlineData("Auto", "11010519491231002X", "110105********002X")]
    [InlineData("Auto", "138-1234-5678", "138-1234-5678")]
    [InlineData("Auto", " ", " ")]
    [InlineData("Phone", null, null)]
    public void Masks_once_and_leaves_a_masked_value_as_it_is(string mask, string? value, string? expected)
    {
        var masked = Masks[mask](value);

        Assert.Equal(expected, masked);
        // Masking the output a second time must change nothing, so each mask is idempotent.
        Assert.Equal(masked, Masks[mask](masked));
    }

    /// <summary>
    /// Entity and field must match exactly, including case, and Guardian's Email is not in the
    /// catalog.
    /// </summary>
    [Theory]
    [InlineData("Student", "Phone", true)]
    [InlineData("Guardian", "Phone", true)]
    [InlineData("Guardian", "Email", false)]
    [InlineData("student", "Phone", false)]
    public void FieldSecurityCatalog_IsKnown_matches_entity_and_field_exactly(string entity, string field, bool expected)
    {
        Assert.Equal(expected, FieldSecurityCatalog.IsKnown(entity, field));
    }
}

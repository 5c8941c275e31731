/*
 * Tenant slugs and database names: the reserved slug set, and turning any name into a valid
 * tenant database name.
 */
using RenraTia.MultiTenancy;

namespace RenraTia.Tests;

/// <summary>
/// Legalizing always produces a name that IsValidDatabaseName accepts, and each Theory row also
/// checks that.
/// </summary>
public class TenantDomainConstsTests
{
    [Theory]
    [InlineData("ADMIN", true)]
    [InlineData("Staging", true)]
    [InlineData("acme", false)]
    [InlineData(null, false)]
    public void IsReserved_ignores_case(string? slug, bool expected)
    {
        Assert.Equal(expected, TenantDomainConsts.IsReserved(slug));
    }

    /// <summary>
    /// An existing prefix is recognised in any case and is not doubled. The body is trimmed and
    /// lowercased, and runs of spaces or hyphens become single underscores. If nothing is left, as
    /// with "--" or null, the body becomes "tenant".
    /// </summary>
    [Theory]
    [InlineData("RenraTia_Foo", "RenraTia_foo")]
    [InlineData(" renratia_My-School Name ", "RenraTia_my_school_name")]
    [InlineData("--", "RenraTia_tenant")]
    [InlineData(null, "RenraTia_tenant")]
    public void LegalizeDatabaseName_gives_a_valid_name(string? raw, string expected)
    {
        var name = TenantDomainConsts.LegalizeDatabaseName(raw);

        Assert.Equal(expected, name);
        Assert.True(TenantDomainConsts.IsValidDatabaseName(name));
    }

    [Fact]
    public void LegalizeDatabaseName_cuts_the_body_so_the_name_stays_within_63()
    {
        // The prefix "RenraTia_" is 9 characters, so the body may have at most 54. In the second
        // case the 54th body character is the underscore, and it is dropped rather than left at
        // the end, which leaves 53 'a's.
        var cut = TenantDomainConsts.LegalizeDatabaseName(new string('a', 70));
        var cutAtUnderscore = TenantDomainConsts.LegalizeDatabaseName(new string('a', 53) + "_" + new string('b', 10));

        Assert.Equal(TenantDomainConsts.MaxDatabaseNameLength, cut.Length);
        Assert.Equal("RenraTia_" + new string('a', 53), cutAtUnderscore);
        Assert.True(TenantDomainConsts.IsValidDatabaseName(cut));
        Assert.False(TenantDomainConsts.IsValidDatabaseName(cut + "a"));
    }

    /// <summary>
    /// The prefix must match in exact case, the body must not be empty, and the body allows only
    /// lowercase letters, digits and underscores.
    /// </summary>
    [Theory]
    [InlineData("RenraTia_abc_1", true)]
    [InlineData("renratia_abc", false)]
    [InlineData("RenraTia_", false)]
    [InlineData("RenraTia_Abc", false)]
    [InlineData("RenraTia_a-b", false)]
    [InlineData(null, false)]
    public void IsValidDatabaseName_needs_the_prefix_and_a_lowercase_body(string? name, bool expected)
    {
        Assert.Equal(expected, TenantDomainConsts.IsValidDatabaseName(name));
    }
}

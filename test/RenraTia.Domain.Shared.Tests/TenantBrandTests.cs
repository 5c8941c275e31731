/*
 * Branding: the brand cache keys with and without an instance name, the display pick, and the
 * brand name resolution order.
 */
using RenraTia.Branding;

namespace RenraTia.Tests;

/// <summary>
/// Keys are built from TenantId in N, its 32 hex digits without hyphens. In the Resolve rows, the
/// database brand is used first, then the mapped or prettified tenant name, then the default brand,
/// then the fallback.
/// </summary>
public class TenantBrandTests
{
    /// <summary>
    /// N is this same GUID written without hyphens, and every expected cache key below ends with
    /// it.
    /// </summary>
    private static readonly Guid TenantId = Guid.Parse("0f8fad5b-d9cb-469f-a165-70867728950e");
    private const string N = "0f8fad5bd9cb469fa16570867728950e";

    [Fact]
    public void Cache_keys_take_the_default_instance_name_when_none_is_given()
    {
        // For gives the key without any instance prefix. The physical keys put the instance name
        // in front: null or whitespace gives "RenraTia:", while "app:" is used exactly as passed.
        // The OpenIddict pattern ends in "*" so that it matches every key under that prefix.
        Assert.Equal("tenant-brand:" + N, TenantBrandCacheKey.For(TenantId));
        Assert.Equal("RenraTia:tenant-brand:" + N, TenantBrandCacheKey.PhysicalBrandKey(null, TenantId));
        Assert.Equal("app:tenant-brand-display:" + N, TenantBrandCacheKey.PhysicalBrandDisplayKey("app:", TenantId));
        Assert.Equal("RenraTia:tenant-profile:" + N, TenantBrandCacheKey.PhysicalProfileKey(" ", TenantId));
        Assert.Equal(
            "RenraTia:c:Volo.Abp.OpenIddict.Applications.OpenIddictApplicationModel*",
            TenantBrandCacheKey.OpenIddictScanPattern(null));
    }

    [Theory]
    [InlineData(" Short ", "Brand", "Short")]
    [InlineData(" ", " Brand ", "Brand")]
    [InlineData(null, "", null)]
    public void PickDisplay_prefers_the_display_name(string? displayName, string? brandName, string? expected)
    {
        // Both names are trimmed. A whitespace display name falls back to the brand name, and if
        // both are blank the result is null, not an empty string.
        Assert.Equal(expected, TenantBrandCacheKey.PickDisplay(displayName, brandName));
    }

    [Theory]
    [InlineData(" Db Brand ", "acme", "Default", "Db Brand")]
    [InlineData(null, "ACME", "Default", "Acme School")]
    [InlineData(null, "blank", "Default", "Blank")]
    [InlineData(null, " globex ", "Default", "Globex")]
    [InlineData(null, "北京学校", "Default", "北京学校")]
    [InlineData(null, " ", " Default ", "Default")]
    [InlineData(null, null, null, TenantBrandName.Fallback)]
    public void Resolve_goes_database_brand_map_tenant_name_default_fallback(
        string? databaseBrand, string? tenantName, string? defaultBrand, string expected)
    {
        // The map's keys use the default case-sensitive comparer, yet "ACME" resolves to "Acme
        // School", so Resolve must fold case before the lookup. The " " value for "blank" falls
        // through to the prettified name "Blank".
        var brandMap = new Dictionary<string, string> { ["acme"] = " Acme School ", ["blank"] = " " };

        Assert.Equal(expected, TenantBrandCacheKey.Resolve(databaseBrand, tenantName, defaultBrand, brandMap));
    }

    [Fact]
    public void Prettify_gives_the_fallback_for_a_blank_name()
    {
        // A whitespace-only name gives the same Fallback constant as the all-null Resolve row.
        Assert.Equal(TenantBrandName.Fallback, TenantBrandName.Prettify("  "));
    }
}

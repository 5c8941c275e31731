/*
 * Login links: the short reference that replaces a long local return address, and the
 * switch-tenant login route values.
 */
using RenraTia.MultiTenancy;

namespace RenraTia.Tests;

public class LoginLinkTests
{
    /// <summary>
    /// Rows one and two differ by a single return-URL character, so that length crosses the default
    /// threshold between them. A non-local URL never gets a short ref. An empty URL is not over a
    /// threshold of 0, while a one-character URL is over a threshold of -5.
    /// </summary>
    [Theory]
    [InlineData(100, 20, true, LoginRefLink.DefaultLengthThreshold, false)]
    [InlineData(101, 20, true, LoginRefLink.DefaultLengthThreshold, true)]
    [InlineData(200, 0, false, LoginRefLink.DefaultLengthThreshold, false)]
    [InlineData(0, 20, true, 0, false)]
    [InlineData(1, 0, true, -5, true)]
    public void ShouldUseShortRef_only_for_a_local_url_strictly_over_the_threshold(
        int urlLength, int hashLength, bool isLocal, int threshold, bool expected)
    {
        // Only the lengths matter, so the contents are filler characters.
        var returnUrl = new string('u', urlLength);
        var hash = new string('h', hashLength);

        Assert.Equal(expected, LoginRefLink.ShouldUseShortRef(returnUrl, hash, isLocal, threshold));
    }

    [Fact]
    public void Short_ref_round_trip_from_key_to_redirect_and_back()
    {
        var key = LoginRefLink.CreateKey();
        var ticket = new LoginRefTicket { ReturnUrl = "/connect/authorize?client_id=app", ReturnUrlHash = "#top" };

        var json = LoginRefLink.Serialize(ticket);
        // The expected result {tab, ref} shows that returnUrl and RETURNURLHASH are removed
        // whatever their casing. The old "Ref" is replaced by a lowercase "ref" holding the new
        // key, and pairs with an empty value or empty name are dropped.
        var routeValues = LoginRefLink.BuildShortRefRouteValues(
            [new("tab", "2"), new("returnUrl", "/x"), new("RETURNURLHASH", "#h"), new("Ref", "old"), new("empty", ""), new("", "v")],
            key);

        Assert.Equal(LoginRefLink.DefaultKeyLength, key.Length);
        Assert.True(LoginRefLink.IsValidKey(key));
        // The cache key is the fixed prefix followed by the key itself.
        Assert.Equal("lnx:loginref:" + key, LoginRefLink.BuildCacheKey(key));
        Assert.Equal(new Dictionary<string, object?> { ["tab"] = "2", ["ref"] = key }, routeValues);
        // The serialized ticket uses camelCase property names, which TryDeserialize must read
        // back.
        Assert.Contains("\"returnUrl\":", json);
        Assert.True(LoginRefLink.TryDeserialize(json, out var back));
        Assert.Equal(ticket.ReturnUrl, back!.ReturnUrl);
        Assert.Equal(ticket.ReturnUrlHash, back.ReturnUrlHash);
    }

    /// <summary>
    /// Valid key lengths run from 8 to 16 inclusive, so 7 and 17 are the first values out of range.
    /// </summary>
    [Theory]
    [InlineData(7)]
    [InlineData(17)]
    public void CreateKey_throws_outside_8_to_16(int length)
    {
        Assert.Throws<ArgumentOutOfRangeException>(() => LoginRefLink.CreateKey(length));
    }

    [Theory]
    [InlineData(8)]
    [InlineData(16)]
    public void CreateKey_draws_from_the_charset(int length)
    {
        var key = LoginRefLink.CreateKey(length);

        Assert.Equal(length, key.Length);
        Assert.All(key, c => Assert.Contains(c, LoginRefLink.KeyCharset));
    }

    /// <summary>
    /// "abcD1234" is 8 characters and valid. The 7- and 17-character keys fail on length, the
    /// hyphen is outside the charset, and null is rejected.
    /// </summary>
    [Theory]
    [InlineData("abcD1234", true)]
    [InlineData("abc1234", false)]
    [InlineData("abcdefgh123456789", false)]
    [InlineData("abcd-1234", false)]
    [InlineData(null, false)]
    public void IsValidKey_checks_length_and_charset(string? key, bool expected)
    {
        Assert.Equal(expected, LoginRefLink.IsValidKey(key));
    }

    [Fact]
    public void BuildShortRefRouteValues_throws_for_a_bad_key()
    {
        Assert.Throws<ArgumentException>(() => LoginRefLink.BuildShortRefRouteValues([], "bad key!"));
    }

    /// <summary>
    /// Whitespace, the JSON literal null, broken JSON and a ticket without returnUrl each return
    /// false with a null ticket.
    /// </summary>
    [Theory]
    [InlineData(" ")]
    [InlineData("null")]
    [InlineData("{not json")]
    [InlineData("{\"returnUrlHash\":\"#x\"}")]
    public void TryDeserialize_fails_without_a_usable_ticket(string json)
    {
        Assert.False(LoginRefLink.TryDeserialize(json, out var ticket));
        Assert.Null(ticket);
    }

    /// <summary>
    /// After trimming, null, "~/", "~" and "/" count as the home address, but any other path does
    /// not.
    /// </summary>
    [Theory]
    [InlineData(null, true)]
    [InlineData(" ~/ ", true)]
    [InlineData("~", true)]
    [InlineData("/", true)]
    [InlineData("/home", false)]
    public void IsAppHomeUrl_matches_the_home_forms(string? url, bool expected)
    {
        Assert.Equal(expected, LoginRefLink.IsAppHomeUrl(url));
    }

    /// <summary>
    /// The scheme is lowercased, and a null scheme gives https. The domain is trimmed and loses its
    /// trailing slash, and a blank domain falls back to "/".
    /// </summary>
    [Theory]
    [InlineData(null, "localhost", "https://localhost/")]
    [InlineData("HTTP", " example.com/ ", "http://example.com/")]
    [InlineData("https", " ", "/")]
    public void BuildPlatformHomeUrl_joins_scheme_and_domain(string? scheme, string? domain, string expected)
    {
        Assert.Equal(expected, LoginRefLink.BuildPlatformHomeUrl(scheme, domain));
    }

    [Fact]
    public void Switch_tenant_link_carries_the_return_address_and_the_flag()
    {
        var values = SwitchTenantLoginLink.BuildSwitchRouteValues("/x", "#h");

        Assert.Equal(
            new Dictionary<string, object?> { ["ReturnUrl"] = "/x", ["ReturnUrlHash"] = "#h", ["switchTenant"] = "1" },
            values);
        // The value stored under ParameterName is "1", which IsSwitchTenantRequested accepts.
        Assert.True(SwitchTenantLoginLink.IsSwitchTenantRequested((string?)values[SwitchTenantLoginLink.ParameterName]));
        // An empty return URL with a null hash yields no route values at all.
        Assert.Empty(SwitchTenantLoginLink.BuildBackRouteValues("", null));
    }

    /// <summary>
    /// Only the exact value "1" requests a switch, so "true" and null do not.
    /// </summary>
    [Theory]
    [InlineData("true")]
    [InlineData(null)]
    public void IsSwitchTenantRequested_only_for_1(string? value)
    {
        Assert.False(SwitchTenantLoginLink.IsSwitchTenantRequested(value));
    }
}

/*
 * Tenant host routing through TenantDomainParser: parsing hosts against base domains, building
 * hosts back, the host-context and infra-host decisions, and the logout helpers.
 */
using RenraTia.MultiTenancy;

namespace RenraTia.Tests;

public class TenantDomainParserTests
{
    /// <summary>
    /// Most tests use a single base, so any labels before "example.com" are the entry and the slug.
    /// </summary>
    private static readonly string[] Bases = ["example.com"];

    /// <summary>
    /// Empty entries are removed, so "" yields an empty base list; that is the case where
    /// ReasonNoBaseDomain is expected.
    /// </summary>
    private static string[] Split(string bases) => bases.Split(',', StringSplitOptions.RemoveEmptyEntries);

    /// <summary>
    /// With two labels, the first is the entry and the second is the slug. A single ordinary label
    /// is a Public slug. A single entry label such as "admin" is a shared entry with no slug. The
    /// last row shows that the scheme, user info, port, path, query, trailing dot and letter case
    /// are all removed before matching.
    /// </summary>
    [Theory]
    [InlineData("admin.acme.example.com", "acme", TenantEntryType.Admin)]
    [InlineData("acme.example.com", "acme", TenantEntryType.Public)]
    [InlineData("admin.example.com", null, TenantEntryType.Admin)]
    [InlineData("HTTPS://user:pw@Teacher.Acme.Example.COM.:8443/path?q=1", "acme", TenantEntryType.Teacher)]
    public void Parse_matches_entry_and_tenant(string host, string? slug, TenantEntryType entry)
    {
        var result = TenantDomainParser.Parse(host, Bases);

        Assert.True(result.IsMatched, result.ToString());
        Assert.Equal("example.com", result.BaseDomain);
        Assert.Equal(slug, result.Slug);
        Assert.Equal(entry, result.Entry);
        // A result counts as a shared entry exactly when no tenant slug was found.
        Assert.Equal(slug is null, result.IsSharedEntry);
        Assert.Null(result.Reason);
    }

    [Fact]
    public void Parse_takes_the_longest_matching_base()
    {
        // If the shorter base were chosen, "acme.cn" would be the labels and the result would not
        // be slug "acme". Choosing "cn.example.com" leaves the single label "acme".
        var result = TenantDomainParser.Parse("acme.cn.example.com", ["example.com", "cn.example.com"]);

        Assert.True(result.IsMatched);
        Assert.Equal("cn.example.com", result.BaseDomain);
        Assert.Equal("acme", result.Slug);
    }

    /// <summary>
    /// More than two labels is rejected outright. With two labels, the first must be an entry
    /// label. A reserved word is rejected in either position, as a lone label or as the slug after
    /// "admin". "ab", an underscore, or an empty label between dots makes the slug illegal.
    /// </summary>
    [Theory]
    [InlineData(" ", TenantDomainParser.ReasonEmptyHost)]
    [InlineData("a.b.c.example.com", TenantDomainParser.ReasonTooManyLabels)]
    [InlineData("ops.acme.example.com", TenantDomainParser.ReasonUnknownEntry)]
    [InlineData("portal.example.com", TenantDomainParser.ReasonReservedSlug)]
    [InlineData("admin.login.example.com", TenantDomainParser.ReasonReservedSlug)]
    [InlineData("ab.example.com", TenantDomainParser.ReasonIllegalSlug)]
    [InlineData("admin.acme_1.example.com", TenantDomainParser.ReasonIllegalSlug)]
    [InlineData("admin..example.com", TenantDomainParser.ReasonIllegalSlug)]
    public void Parse_rejects_invalid_hosts(string host, string reason)
    {
        var result = TenantDomainParser.Parse(host, Bases);

        // A rejected host never carries an entry, even when its first label was a valid entry such
        // as "admin".
        Assert.True(result.IsInvalid, result.ToString());
        Assert.Equal(reason, result.Reason);
        Assert.Null(result.Entry);
    }

    /// <summary>
    /// These hosts are not tenant hosts at all, so Parse returns none rather than invalid.
    /// "myexample.com" ends with the base text but has no dot boundary before it. The apex is
    /// recognised in any case and with a leading dot. A single infra label such as "ops" is none
    /// here, while "ops.acme" was rejected above as an unknown entry.
    /// </summary>
    [Theory]
    [InlineData("acme.example.com", "", TenantDomainParser.ReasonNoBaseDomain)]
    [InlineData("acme.other.org", "example.com", TenantDomainParser.ReasonHostNotUnderBaseDomain)]
    [InlineData("myexample.com", "example.com", TenantDomainParser.ReasonHostNotUnderBaseDomain)]
    [InlineData("http://[::1]:5000/", "example.com", TenantDomainParser.ReasonHostNotUnderBaseDomain)]
    [InlineData("Example.com", "example.com", TenantDomainParser.ReasonApexHost)]
    [InlineData(".example.com", "example.com", TenantDomainParser.ReasonApexHost)]
    [InlineData("ops.example.com", "example.com", TenantDomainParser.ReasonInfraHost)]
    public void Parse_leaves_non_tenant_hosts_alone(string host, string bases, string reason)
    {
        var result = TenantDomainParser.Parse(host, Split(bases));

        Assert.True(result.IsNone, result.ToString());
        Assert.Equal(reason, result.Reason);
    }

    [Theory]
    [InlineData("https://u@[::1]:8080/x", "[::1]")]
    [InlineData("Acme.Example.com.", "acme.example.com")]
    [InlineData(null, "")]
    public void NormalizeHost_strips_scheme_user_port_and_trailing_dot(string? host, string expected)
    {
        // The brackets of an IPv6 literal are kept, the name is lowercased, and null becomes an
        // empty string.
        Assert.Equal(expected, TenantDomainParser.NormalizeHost(host));
    }

    [Fact]
    public void NormalizeBaseDomains_drops_blanks_and_duplicates_longest_first()
    {
        // ".Example.com", "example.com" and "cn.example.com:443" reduce to two entries once the
        // dots, case and port are removed. Blank entries are dropped, the rest are sorted longest
        // first, and a null list gives an empty result.
        Assert.Equal(
            ["cn.example.com", "example.com"],
            TenantDomainParser.NormalizeBaseDomains([".Example.com", " ", "example.com", "cn.example.com:443"]));
        Assert.Empty(TenantDomainParser.NormalizeBaseDomains(null!));
    }

    [Theory]
    [InlineData(TenantEntryType.Public, "acme.example.com")]
    [InlineData(TenantEntryType.Student, "student.acme.example.com")]
    public void BuildHost_parses_back_to_the_same_entry_and_slug(TenantEntryType entry, string expected)
    {
        // The slug and base are lowercased and the port is dropped. Public gets no entry label,
        // giving "acme.example.com", even though GetEntryLabel(Public) is "www"; parsing the
        // result still gives back the same entry and slug.
        var host = TenantDomainParser.BuildHost(entry, "Acme", "Example.com:443");
        var parsed = TenantDomainParser.Parse(host, Bases);

        Assert.Equal(expected, host);
        Assert.Equal("acme", parsed.Slug);
        Assert.Equal(entry, parsed.Entry);
    }

    [Fact]
    public void GetEntryLabel_throws_for_an_entry_without_a_label()
    {
        Assert.Equal("www", TenantDomainParser.GetEntryLabel(TenantEntryType.Public));
        // OwnDomain has no label, so GetEntryLabel throws, and so does BuildHost, which needs that
        // label.
        Assert.Throws<ArgumentOutOfRangeException>(() => TenantDomainParser.GetEntryLabel(TenantEntryType.OwnDomain));
        Assert.Throws<ArgumentOutOfRangeException>(() => TenantDomainParser.BuildHost(TenantEntryType.OwnDomain, "acme", "example.com"));
    }

    [Theory]
    [InlineData("www", true, TenantEntryType.Public)]
    [InlineData("public", true, TenantEntryType.Public)]
    [InlineData(" Teacher ", true, TenantEntryType.Teacher)]
    [InlineData("ops", false, TenantEntryType.Public)]
    [InlineData(null, false, TenantEntryType.Public)]
    public void TryGetEntryType_reads_entry_labels_and_aliases(string? label, bool found, TenantEntryType entry)
    {
        // Labels are trimmed and matched in any case, and "www" and "public" are both read as
        // Public. For an unknown label or null, the method returns false and the out value is
        // Public.
        Assert.Equal(found, TenantDomainParser.TryGetEntryType(label, out var actual));
        Assert.Equal(entry, actual);
    }

    [Theory]
    [InlineData("acme.example.com", "example.com", false)]
    [InlineData("ab.example.com", "example.com", false)]
    [InlineData("admin.example.com", "example.com,admin.example.com", false)]
    [InlineData("example.com", "example.com", true)]
    [InlineData("ops.example.com", "example.com", true)]
    [InlineData("acme.other.org", "example.com", true)]
    public void ShouldForceHostContext_only_for_hosts_outside_tenant_routing(string host, string bases, bool expected)
    {
        // The outcome is false both for a host that is parsed as a tenant host and for one
        // rejected as invalid, such as "ab". It is also false for "admin.example.com" even when
        // that host is listed as a base. It is true for the apex, a single infra label and a host
        // under no base.
        Assert.Equal(expected, TenantDomainParser.ShouldForceHostContext(host, Split(bases)));
    }

    [Theory]
    [InlineData("auth.example.com", true)]
    [InlineData("API.example.com:443", true)]
    [InlineData("ops.acme.example.com", false)]
    [InlineData("example.com", false)]
    public void IsInfraHost_only_for_a_single_infra_label(string host, bool expected)
    {
        // The case of the label and the port are ignored. Only exactly one infra label directly
        // under the base counts; an extra label or the apex does not.
        Assert.Equal(expected, TenantDomainParser.IsInfraHost(host, Bases));
    }

    [Theory]
    [InlineData("example.com", true)]
    [InlineData("a.b.c.example.com", true)]
    [InlineData("myexample.com", false)]
    [InlineData("", false)]
    public void IsUnderBaseDomain_needs_the_base_or_a_dot_before_it(string host, bool expected)
    {
        // A host counts if it equals the base or ends with "." followed by the base, at any depth;
        // an empty host never counts.
        Assert.Equal(expected, TenantDomainParser.IsUnderBaseDomain(host, Bases));
    }

    [Theory]
    [InlineData("https://auth.example.com/connect/logout?post_logout_redirect_uri=https%3A%2F%2FAdmin.Example.com%2Fout&state=x", "admin.example.com")]
    [InlineData("/connect/logout?redirect_uri=https%3A%2F%2Fadmin.example.com%2Fout%3Fredirect_uri%3Dhttps%253A%252F%252Fteacher.example.com", "teacher.example.com")]
    [InlineData("/logout?redirect_uri=+student.example.com", "student.example.com")]
    [InlineData("https://admin.example.com/logout?redirect_uri=&x=1", "admin.example.com")]
    [InlineData(" ", null)]
    public void ExtractCallerHost_decodes_the_redirect_uri(string value, string? expected)
    {
        // Either post_logout_redirect_uri or redirect_uri is read and decoded, and the host is
        // normalised. In the second row, the inner doubly encoded redirect_uri wins, giving
        // "teacher". A "+" decodes to a space, which is trimmed, so a host without a scheme still
        // works. An empty redirect_uri falls back to the host of the value itself, and a blank
        // value gives null.
        Assert.Equal(expected, TenantDomainParser.ExtractCallerHost(value));
    }

    [Theory]
    [InlineData("admin", true)]
    [InlineData("teacher", true)]
    [InlineData("student", true)]
    [InlineData("www", false)]
    [InlineData("admin.acme", false)]
    public void ShouldShowSwitchTenant_only_for_a_shared_portal_entry(string labels, bool expected)
    {
        // Each label set becomes the host of the decoded redirect_uri. The result is true only for
        // a shared admin, teacher or student entry; "www" is a shared Public entry, and
        // "admin.acme" has a slug.
        var caller = $"https://auth.example.com/connect/logout?redirect_uri=https%3A%2F%2F{labels}.example.com%2F";

        Assert.Equal(expected, TenantDomainParser.ShouldShowSwitchTenant(caller, Bases));
    }

    [Fact]
    public void GetTenantCookieDeletionDomains_lists_no_domain_then_host_then_bases_it_is_under()
    {
        string[] bases = ["other.org", "example.com"];

        // Null comes first, then the dotted host, then each base the host is under. A host equal
        // to a base is listed only once. Null lists every base longest first, so ".example.com"
        // comes before ".other.org" even though the array order is the reverse.
        Assert.Equal<IEnumerable<string?>>(
            [null, ".admin.acme.example.com", ".example.com"],
            TenantDomainParser.GetTenantCookieDeletionDomains("https://Admin.Acme.Example.com/x", bases));
        Assert.Equal<IEnumerable<string?>>([null, ".example.com"], TenantDomainParser.GetTenantCookieDeletionDomains("example.com", bases));
        Assert.Equal<IEnumerable<string?>>([null, ".example.com", ".other.org"], TenantDomainParser.GetTenantCookieDeletionDomains(null, bases));
    }
}

/*
 * Tenant mode: isolation, domain binding, kind and lifecycle resolved from one set of facts, the
 * labels for each, and the sensitive audit key check.
 */
using RenraTia.MultiTenancy;
using RenraTia.Platform;

namespace RenraTia.Tests;

/// <summary>
/// Each Resolve call builds a TenantModeFacts; any fact a test leaves unset keeps its default, and
/// the other parts of the resolution are read from those defaults.
/// </summary>
public class TenantProfileModeResolverTests
{
    [Fact]
    public void Resolve_classifies_a_ready_dedicated_tenant_on_its_own_domain()
    {
        // The row is Ready and db02 differs from the host server db01, so the result is
        // DedicatedRemote and not the same server. One active own domain gives OwnDomain, no
        // platform slug gives Customer, and an Active subscription gives Active.
        var resolution = TenantProfileModeResolver.Resolve(new TenantModeFacts
        {
            HasDatabaseRow = true,
            DatabaseStatus = TenantDatabaseStatus.Ready,
            DatabaseServer = "db02",
            HostServer = "db01",
            ActiveDomainCount = 1,
            OwnDomainCount = 1,
            SubscriptionState = SubscriptionStatus.Active,
        });

        Assert.Equal(
            new TenantModeResolution(
                TenantIsolationMode.DedicatedRemote,
                TenantDomainMode.OwnDomain,
                TenantProfileKind.Customer,
                TenantLifecycleStatus.Active,
                false),
            resolution);
        // Null facts are rejected with ArgumentNullException instead of being treated as all
        // defaults.
        Assert.Throws<ArgumentNullException>(() => TenantProfileModeResolver.Resolve(null!));
    }

    [Theory]
    [InlineData(false, TenantDatabaseStatus.Ready, null, "db01", TenantIsolationMode.Shared, false)]
    [InlineData(true, TenantDatabaseStatus.Provisioning, null, "db01", TenantIsolationMode.Shared, false)]
    [InlineData(true, TenantDatabaseStatus.Ready, " ", "db01", TenantIsolationMode.DedicatedSameServer, true)]
    [InlineData(true, TenantDatabaseStatus.Ready, "127.0.0.1:5432", "localhost", TenantIsolationMode.DedicatedSameServer, true)]
    [InlineData(true, TenantDatabaseStatus.Ready, "::1", "0.0.0.0", TenantIsolationMode.DedicatedSameServer, true)]
    [InlineData(true, TenantDatabaseStatus.Ready, "DB01.", "db01:5432", TenantIsolationMode.DedicatedSameServer, true)]
    [InlineData(true, TenantDatabaseStatus.Ready, "db01:abc", "db01", TenantIsolationMode.DedicatedRemote, false)]
    [InlineData(true, TenantDatabaseStatus.Ready, "db01", null, TenantIsolationMode.DedicatedRemote, false)]
    public void Resolve_isolation_from_the_database_row_and_servers(
        bool hasRow, TenantDatabaseStatus status, string? databaseServer, string? hostServer,
        TenantIsolationMode expected, bool sameServer)
    {
        var resolution = TenantProfileModeResolver.Resolve(new TenantModeFacts
        {
            HasDatabaseRow = hasRow,
            DatabaseStatus = status,
            DatabaseServer = databaseServer,
            HostServer = hostServer,
        });

        Assert.Equal(expected, resolution.IsolationMode);
        Assert.Equal(sameServer, resolution.IsSameServerAsHost);
    }

    [Theory]
    [InlineData(0, 3, TenantDomainMode.None)]
    [InlineData(2, 0, TenantDomainMode.PlatformSubdomain)]
    public void Resolve_domain_needs_an_active_domain_first(int active, int own, TenantDomainMode expected)
    {
        // With no active domain the mode is None, however many own domains there are. Active
        // domains but no own domain give PlatformSubdomain. Default facts always resolve to
        // Shared, which Matches also checks.
        var resolution = TenantProfileModeResolver.Resolve(new TenantModeFacts { ActiveDomainCount = active, OwnDomainCount = own });

        Assert.Equal(expected, resolution.DomainMode);
        Assert.True(resolution.Matches(TenantIsolationMode.Shared, expected));
    }

    /// <summary>
    /// Kind depends only on the platform slug flag. A null subscription counts as Active, Suspended
    /// and Expired both give Suspended, and Cancelled still gives Active.
    /// </summary>
    [Theory]
    [InlineData(true, null, TenantProfileKind.Internal, TenantLifecycleStatus.Active)]
    [InlineData(false, SubscriptionStatus.Suspended, TenantProfileKind.Customer, TenantLifecycleStatus.Suspended)]
    [InlineData(false, SubscriptionStatus.Expired, TenantProfileKind.Customer, TenantLifecycleStatus.Suspended)]
    [InlineData(false, SubscriptionStatus.Cancelled, TenantProfileKind.Customer, TenantLifecycleStatus.Active)]
    public void Resolve_kind_from_the_platform_slug_and_lifecycle_from_the_subscription(
        bool isPlatform, SubscriptionStatus? subscription, TenantProfileKind kind, TenantLifecycleStatus lifecycle)
    {
        var resolution = TenantProfileModeResolver.Resolve(new TenantModeFacts
        {
            IsPlatformSlug = isPlatform,
            SubscriptionState = subscription,
        });

        Assert.Equal(kind, resolution.Kind);
        Assert.Equal(lifecycle, resolution.LifecycleStatus);
    }

    /// <summary>
    /// An out-of-range value such as 9 gets the same fallback label from all four label methods
    /// instead of an exception.
    /// </summary>
    [Fact]
    public void Name_labels_answer_unknown_outside_their_arms()
    {
        Assert.Equal("独立库·异机", TenantProfileModeResolver.IsolationModeName(TenantIsolationMode.DedicatedRemote));
        Assert.Equal("未知", TenantProfileModeResolver.IsolationModeName((TenantIsolationMode)9));
        Assert.Equal("未知", TenantProfileModeResolver.DomainModeName((TenantDomainMode)9));
        Assert.Equal("未知", TenantProfileModeResolver.KindName((TenantProfileKind)9));
        Assert.Equal("未知", TenantProfileModeResolver.LifecycleName((TenantLifecycleStatus)9));
    }

    /// <summary>
    /// A key is sensitive if it contains, in any case, a word such as connection string, password,
    /// secret or ticket. "BrandName" and null are not sensitive.
    /// </summary>
    [Theory]
    [InlineData("Tenant.DbConnectionString", true)]
    [InlineData("smtpPassword", true)]
    [InlineData("apiSECRET", true)]
    [InlineData("LoginTicketId", true)]
    [InlineData("BrandName", false)]
    [InlineData(null, false)]
    public void IsSensitiveTargetKey_matches_sensitive_words_in_any_case(string? key, bool expected)
    {
        Assert.Equal(expected, TenantProfileConsts.IsSensitiveTargetKey(key));
    }
}

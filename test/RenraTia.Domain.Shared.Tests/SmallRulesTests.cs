/*
 * The small rules: UI appearance allowlists, invoice file types, masked secrets, metric buckets,
 * portal names, tenant roles, the default leave approval chain, default sorting texts and the
 * telemetry counters.
 */
using System.Diagnostics.Metrics;
using RenraTia.BasicConfiguration;
using RenraTia.Education.Approval;
using RenraTia.Identity;
using RenraTia.Platform;
using RenraTia.Platform.Monitoring;
using RenraTia.Platform.Telemetry;
using RenraTia.Sessions;
using RenraTia.TextbookInfo;
using RenraTia.UI;

namespace RenraTia.Tests;

public class SmallRulesTests
{
    /// <summary>
    /// Normalize returns the value only when it exactly matches an allowed entry. A different
    /// casing or null falls back to the default.
    /// </summary>
    [Theory]
    [InlineData("dark", "dark")]
    [InlineData("Dark", UiAppearanceConsts.ThemeMode.Default)]
    [InlineData(null, UiAppearanceConsts.ThemeMode.Default)]
    public void UiAppearance_Normalize_keeps_only_allowed_values(string? value, string expected)
    {
        Assert.Equal(expected, UiAppearanceConsts.Normalize(value, UiAppearanceConsts.ThemeMode.All, UiAppearanceConsts.ThemeMode.Default));
    }

    [Fact]
    public void UiAppearance_IsValid_is_exact_and_case_sensitive()
    {
        Assert.False(UiAppearanceConsts.ThemeMode.IsValid("Dark"));
        Assert.True(UiAppearanceConsts.Accent.IsValid("teal"));
        // null! gets null past nullable analysis, and IsValid still answers false for it.
        Assert.False(UiAppearanceConsts.Accent.IsValid(null!));
        Assert.True(UiAppearanceConsts.Radius.IsValid("soft"));
        Assert.False(UiAppearanceConsts.FontScale.IsValid("Medium"));
        Assert.True(UiAppearanceConsts.FontScale.IsValid("md"));
        Assert.False(UiAppearanceConsts.Density.IsValid("cozy"));
    }

    /// <summary>
    /// Only the last extension decides, compared case-insensitively. PDF is allowed for invoices
    /// and OCR but is not an image, PNG is an image, "scan.pdf.exe" is judged as exe, and a name
    /// without an extension is refused.
    /// </summary>
    [Theory]
    [InlineData("scan.PDF", true, true, false)]
    [InlineData("SCAN.PNG", true, true, true)]
    [InlineData("scan.pdf.exe", false, false, false)]
    [InlineData("noext", false, false, false)]
    [InlineData(null, false, false, false)]
    public void Invoice_files_are_allowed_by_their_last_extension(string? fileName, bool invoiceAllowed, bool ocrAllowed, bool image)
    {
        Assert.Equal(invoiceAllowed, InvoiceFileConsts.IsAllowed(fileName));
        Assert.Equal(ocrAllowed, InvoiceOcrConsts.IsAllowed(fileName));
        Assert.Equal(image, InvoiceOcrConsts.IsImage(fileName));
    }

    /// <summary>
    /// Input equal to Mask keeps the stored value, other input is trimmed and replaces it, and
    /// blank input clears it to null.
    /// </summary>
    [Theory]
    [InlineData(MaskedSecretHelper.Mask, "old", "old")]
    [InlineData(" new ", "old", "new")]
    [InlineData(" ", "old", null)]
    public void MaskedSecret_keeps_the_existing_value_only_for_the_mask(string input, string existing, string? expected)
    {
        Assert.Equal(expected, MaskedSecretHelper.UnmaskOrKeep(input, existing));
    }

    [Fact]
    public void MaskSecret_hides_any_secret_behind_the_fixed_mask()
    {
        // Any non-blank secret becomes the same fixed Mask, so its length is not shown, while
        // blank gives null.
        Assert.Equal(MaskedSecretHelper.Mask, MaskedSecretHelper.MaskSecret("sk-123456789"));
        Assert.Null(MaskedSecretHelper.MaskSecret(" "));
    }

    /// <summary>
    /// The boundaries are 6 hours giving 5-minute buckets, 7 through 24 hours giving 30, and 25
    /// hours giving 120.
    /// </summary>
    [Theory]
    [InlineData(6, 5)]
    [InlineData(7, 30)]
    [InlineData(24, 30)]
    [InlineData(25, 120)]
    public void ResolveBucketMinutes_grows_with_the_range(int rangeHours, int expected)
    {
        Assert.Equal(expected, MetricSampleConsts.ResolveBucketMinutes(rangeHours));
    }

    /// <summary>
    /// The portal is trimmed and matched regardless of case, and the canonical casing is returned.
    /// Unknown portals such as "parent", and null, become Admin.
    /// </summary>
    [Theory]
    [InlineData(" teacher ", "Teacher")]
    [InlineData("STUDENT", "Student")]
    [InlineData("parent", "Admin")]
    [InlineData(null, "Admin")]
    public void NormalizePortal_falls_back_to_Admin(string? portal, string expected)
    {
        Assert.Equal(expected, PortalLoginSessionConsts.NormalizePortal(portal));
    }

    /// <summary>
    /// "Campus-Admin" is a static tenant role, but "admin" is not, though it still has a display
    /// name. An unknown role shows its own name, and null gives an empty string.
    /// </summary>
    [Theory]
    [InlineData("Campus-Admin", true, "校区管理员")]
    [InlineData("admin", false, "机构管理员")]
    [InlineData("Custom", false, "Custom")]
    [InlineData(null, false, "")]
    public void Roles_static_set_and_display_names(string? roleName, bool isStatic, string displayName)
    {
        Assert.Equal(isStatic, RenraTiaRoles.IsTenantStaticRole(roleName));
        Assert.Equal(displayName, RenraTiaRoles.GetDisplayName(roleName));
    }

    [Fact]
    public void LeaveApprovalChain_default_is_one_enabled_step_without_a_role()
    {
        var chain = LeaveApprovalChain.CreateDefault();

        Assert.True(chain.IsEnabled);
        var step = Assert.Single(chain.Steps);
        Assert.Equal("审批", step.Name);
        Assert.True(step.IsEnabled);
        Assert.Null(step.RoleName);
    }

    [Fact]
    public void GetDefaultSorting_qualifies_every_column_only_when_asked()
    {
        // With true, each column is qualified by the entity name and a dot. With false, the bare
        // column names are used.
        Assert.StartsWith("SysDictData.ParentId asc,SysDictData.dictSort asc,", SysDictDataConsts.GetDefaultSorting(true));
        Assert.StartsWith("ParentId asc,dictSort asc,", SysDictDataConsts.GetDefaultSorting(false));
        // Splitting on the qualifier yields one more piece than the number of occurrences, so this
        // counts 11 qualified columns; the same arithmetic gives 7 and 26 below.
        Assert.Equal(11, SysDictDataConsts.GetDefaultSorting(true).Split("SysDictData.").Length - 1);
        Assert.Equal(7, SysDictTypeConsts.GetDefaultSorting(true).Split("SysDictType.").Length - 1);
        // The unqualified SysDictType text contains no dot at all.
        Assert.DoesNotContain(".", SysDictTypeConsts.GetDefaultSorting(false));
        Assert.Equal("PublishingHouse.Sort asc", PublishingHouseConsts.GetDefaultSorting(true));
        Assert.Equal("Subject.CreationTime desc", SubjectConsts.GetDefaultSorting(true));
        Assert.Equal("Textbook.Sort asc", TextbookConsts.GetDefaultSorting(true));
        Assert.Equal("Unit.Sort asc", UnitConsts.GetDefaultSorting(true));
        Assert.Equal("Sort asc", VolumeConsts.GetDefaultSorting(false));
        Assert.Equal(26, TextbookOriginalTextConsts.GetDefaultSorting(true).Split("TextbookOriginalText.").Length - 1);
    }

    [Fact]
    public void Telemetry_counter_measurements_reach_a_listener()
    {
        var seen = new List<(long Value, object? BizCode)>();
        using var listener = new MeterListener();
        // Filtering on both meter name and instrument name keeps other counters in the process
        // from being enabled.
        listener.InstrumentPublished = (instrument, l) =>
        {
            if (instrument.Meter.Name == RenraTiaTelemetry.MeterName && instrument.Name == "renratia.numbering.issued")
                l.EnableMeasurementEvents(instrument);
        };
        // The long callback receives only long measurements. The tags arrive as a span, so they
        // are copied to an array before LINQ can query them, and Single throws if the bizCode tag
        // is missing or repeated.
        listener.SetMeasurementEventCallback<long>((_, value, tags, _) =>
            seen.Add((value, tags.ToArray().Single(x => x.Key == "bizCode").Value)));
        // The callbacks are set before Start, because Start announces already-published
        // instruments through InstrumentPublished.
        listener.Start();

        // Counter measurements reach the listener synchronously on this thread, so seen is already
        // filled at the assertion.
        RenraTiaTelemetry.NumberingIssued.Add(1, new KeyValuePair<string, object?>("bizCode", "EnrollmentOrder"));

        // Contains is used rather than an exact match because the listener records every
        // measurement on this instrument in the process, not only this one.
        Assert.Contains((1L, (object?)"EnrollmentOrder"), seen);
    }
}

/*
 * File storage names: aliases onto the three providers, display names and the fallback chain.
 */
using RenraTia.Storage;

namespace RenraTia.Tests;

public class FileStorageProviderNamesTests
{
    /// <summary>
    /// The cases show that Normalize trims and ignores case, so " LOCAL " becomes FileSystem. It
    /// also maps aliases such as minio and db, and sends whitespace or null to Database.
    /// </summary>
    [Theory]
    [InlineData("minio", FileStorageProviderNames.S3)]
    [InlineData(" LOCAL ", FileStorageProviderNames.FileSystem)]
    [InlineData("db", FileStorageProviderNames.Database)]
    [InlineData(" ", FileStorageProviderNames.Database)]
    [InlineData(null, FileStorageProviderNames.Database)]
    public void Normalize_maps_aliases_and_blank_to_a_provider(string? name, string expected)
    {
        Assert.Equal(expected, FileStorageProviderNames.Normalize(name));
    }

    [Fact]
    public void Unknown_names_throw_where_normalized_and_are_unknown_to_IsKnown()
    {
        // Normalize, ToDisplayName and NormalizeFallback all reject an unrecognized name with
        // ArgumentException. The fallback list throws even when only one of its entries is
        // unknown.
        Assert.Throws<ArgumentException>(() => FileStorageProviderNames.Normalize("ftp"));
        Assert.Throws<ArgumentException>(() => FileStorageProviderNames.ToDisplayName("ftp"));
        Assert.Throws<ArgumentException>(() => FileStorageProviderNames.NormalizeFallback(["S3", "ftp"], "Database"));
        // IsKnown answers false instead of throwing. It treats a blank name as unknown, even
        // though Normalize maps blank to Database. The alias " cos " counts as known after
        // trimming.
        Assert.False(FileStorageProviderNames.IsKnown("ftp"));
        Assert.False(FileStorageProviderNames.IsKnown(" "));
        Assert.True(FileStorageProviderNames.IsKnown(" cos "));
    }

    /// <summary>
    /// A null name is labelled like Database, and the aliases disk and Oss take their providers'
    /// labels, so ToDisplayName normalizes before choosing a label.
    /// </summary>
    [Theory]
    [InlineData(null, "数据库")]
    [InlineData("disk", "本地磁盘")]
    [InlineData("Oss", "对象存储（S3 兼容）")]
    public void ToDisplayName_labels_the_normalized_provider(string? name, string expected)
    {
        Assert.Equal(expected, FileStorageProviderNames.ToDisplayName(name));
    }

    [Fact]
    public void NormalizeFallback_skips_the_active_provider_and_ends_with_Database()
    {
        // Trace of the first case: minio and S3 both normalize to the active provider S3 and are
        // skipped. Local and disk both become FileSystem and are kept once. Database is then
        // appended last.
        Assert.Equal(
            [FileStorageProviderNames.FileSystem, FileStorageProviderNames.Database],
            FileStorageProviderNames.NormalizeFallback(["minio", "Local", "S3", "disk"], "S3"));
        // A null list still yields Database, even when Database is the active provider.
        Assert.Equal([FileStorageProviderNames.Database], FileStorageProviderNames.NormalizeFallback(null, "Database"));
        // "Db" collapses into the single trailing Database entry instead of appearing twice.
        Assert.Equal(
            [FileStorageProviderNames.FileSystem, FileStorageProviderNames.Database],
            FileStorageProviderNames.NormalizeFallback(["Db", "disk"], "Database"));
    }
}

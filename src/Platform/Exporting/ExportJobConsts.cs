/*
 * Length limits and throughput bounds for export jobs: row cap, batch sizes, retention days and
 * active jobs per user.
 */
namespace RenraTia.Platform.Exporting;

public static class ExportJobConsts
{
    public const int ProviderKeyMaxLength = 64;
    public const int ProviderNameMaxLength = 128;
    public const int FileNameMaxLength = 256;
    public const int ContentTypeMaxLength = 128;
    public const int BlobNameMaxLength = 256;
    public const int FilterTextMaxLength = 128;
    public const int ErrorMessageMaxLength = 1024;
    /// <summary>
    /// At 1000 rows per read batch, the 200,000-row cap comes to at most 200 reads.
    /// </summary>
    public const int MaxRows = 200_000;
    public const int ReadBatchSize = 1000;
    public const int WorkerBatchSize = 3;
    public const int DefaultRetentionDays = 7;
    public const int MaxActiveJobsPerUser = 3;
}

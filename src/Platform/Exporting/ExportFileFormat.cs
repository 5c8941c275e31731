/*
 * Export file formats; Xlsx is zero and so the default.
 */
namespace RenraTia.Platform.Exporting;

public enum ExportFileFormat
{
    Xlsx = 0,
    Csv = 1
}

/*
 * Import session states; Processing is zero and thus the default.
 */
namespace RenraTia.Platform.Importing;

public enum ImportSessionStatus
{
    Processing = 0,
    Completed = 1,
    Partial = 2,
    Failed = 3
}

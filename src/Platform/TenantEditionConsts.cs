/*
 * Length limits for an edition's code, name and description.
 */
namespace RenraTia.Platform;

public static class TenantEditionConsts
{
    public const int CodeMaxLength = 64;
    public const int NameMaxLength = 128;
    public const int DescriptionMaxLength = 512;
}

/*
 * Length limits for API client records: name, key id, stored secret hash, description, allowed IPs
 * and scope.
 */
namespace RenraTia.Platform;

public static class ApiClientConsts
{
    public const int NameMaxLength = 128;
    public const int KeyIdMaxLength = 32;
    public const int SecretHashMaxLength = 128;
    public const int DescriptionMaxLength = 512;
    public const int AllowedIpsMaxLength = 512;
    public const int ScopeMaxLength = 1024;
}

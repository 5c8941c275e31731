/*
 * Scopes for publishing content to tenants; All is the default.
 */
namespace RenraTia.MultiTenancy;

public enum ContentPublishScopeType
{
    All = 0,
    Subject = 1,
    Textbook = 2
}

/*
 * Kinds of tenant profile; Customer is zero and thus the default.
 */
namespace RenraTia.MultiTenancy;

public enum TenantProfileKind
{
    Customer = 0,
    Internal = 1,
    Trial = 2,
    InternalTest = 3
}

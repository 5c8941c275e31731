/*
 * Policy choices for expiry, leave and makeup; zero is each one's default value.
 */
namespace RenraTia.Education;

public enum ExpiryPolicyKind
{
    Freeze = 0,
    Clear = 1
}

public enum LeavePolicyKind
{
    NoDeduct = 0,
    Deduct = 1
}

public enum MakeupPolicyKind
{
    NoDeduct = 0,
    Deduct = 1
}

/*
 * Subscription states, numbered from 1, so zero names no state.
 */
namespace RenraTia.Platform;

public enum SubscriptionStatus
{
    Active = 1,
    Expired = 2,
    Cancelled = 3,
    Suspended = 4
}

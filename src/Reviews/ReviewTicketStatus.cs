/*
 * Review ticket states, numbered from 1, so zero names no state.
 */
namespace RenraTia.Reviews;

public enum ReviewTicketStatus
{
    Pending = 1,
    Approved = 2,
    Rejected = 3,
    Cancelled = 4
}

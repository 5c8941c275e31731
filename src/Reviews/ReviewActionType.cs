/*
 * Actions on a review ticket, numbered from 1, so zero names none.
 */
namespace RenraTia.Reviews;

public enum ReviewActionType
{
    Submit = 1,
    Approve = 2,
    Reject = 3,
    Withdraw = 4
}

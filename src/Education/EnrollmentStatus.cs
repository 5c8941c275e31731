/*
 * Enrollment states, numbered from 1, so the default zero names no state.
 */
namespace RenraTia.Education;

public enum EnrollmentStatus
{
    Active = 1,
    Suspended = 2,
    Withdrawn = 3,
    Completed = 4
}

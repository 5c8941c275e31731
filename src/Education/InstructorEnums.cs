/*
 * Instructor title ranks and employment states, both numbered from 1.
 */
namespace RenraTia.Education;

public enum InstructorTitle
{
    Junior = 1,
    Intermediate = 2,
    Senior = 3,
    Master = 4
}

public enum InstructorStatus
{
    Active = 1,
    Suspended = 2,
    Resigned = 3
}

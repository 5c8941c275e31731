/*
 * Gender values, where Unknown is zero and therefore the default.
 */
namespace RenraTia.Education;

public enum Gender
{
    Unknown = 0,
    Male = 1,
    Female = 2
}

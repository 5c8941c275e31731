/*
 * Length limits for student records and for their guardians' contact details.
 */
namespace RenraTia.Education;

public static class StudentConsts
{
    public const int StudentNoMaxLength = 32;
    public const int NameMaxLength = 64;
    /// <summary>
    /// Students and guardians both get 20 characters for a phone number.
    /// </summary>
    public const int PhoneMaxLength = 20;
    public const int EmailMaxLength = 128;
    public const int SourceChannelMaxLength = 64;
    public const int TagsMaxLength = 256;
    public const int RemarkMaxLength = 512;
    /// <summary>
    /// The guardian name and phone caps below match the student's own.
    /// </summary>
    public const int GuardianNameMaxLength = 64;
    public const int GuardianPhoneMaxLength = 20;
    public const int GuardianRelationMaxLength = 32;
    public const int GuardianRemarkMaxLength = 256;
}

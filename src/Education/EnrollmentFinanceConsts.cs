/*
 * Caps issue summary text at 2000 characters and the issue count at 50.
 */
namespace RenraTia.Education;

/// <summary>学员财务对账常量。</summary>
public static class EnrollmentFinanceConsts
{
    public const int IssueSummaryMaxLength = 2000;

    public const int MaxIssues = 50;
}

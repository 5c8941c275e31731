/*
 * Limits for lesson reviews: content length, a 1 to 5 rating range, and a guardian notify cap.
 */
namespace RenraTia.Education;

public static class LessonReviewConsts
{
    public const int ContentMaxLength = 1000;
    public const int MinRating = 1;
    public const int MaxRating = 5;
    public const int MaxGuardiansPerNotify = 10;
}

/// <summary>
/// Status is an int constant, not an enum; only Active is defined.
/// </summary>
public static class LessonReviewStatus
{
    public const int Active = 1;
}

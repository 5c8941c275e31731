/*
 * Length limits for review ticket fields, plus caps of 10 steps and 100 actions on one ticket.
 */
namespace RenraTia.Reviews;

public static class ReviewTicketConsts
{
    public const int TicketNoMaxLength = 32;
    public const int BizTypeMaxLength = 64;
    public const int BizKeyMaxLength = 64;
    public const int TitleMaxLength = 128;
    public const int SummaryMaxLength = 1024;
    public const int RemarkMaxLength = 512;
    public const int UserNameMaxLength = 64;
    public const int MaxStepCount = 10;
    public const int MaxActionsPerTicket = 100;
}

/*
 * Send outcomes, numbered from 1; Pending comes last, at 4.
 */
namespace RenraTia.Platform.Messaging;

public enum MessageSendStatus
{
    Success = 1,
    Failed = 2,
    Skipped = 3,
    Pending = 4
}

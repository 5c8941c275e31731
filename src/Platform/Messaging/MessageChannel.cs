/*
 * Message delivery channels, numbered from 1, so zero names none.
 */
namespace RenraTia.Platform.Messaging;

public enum MessageChannel
{
    Email = 1,
    Sms = 2,
    WeCom = 3,
    InApp = 4,
    WeChatMp = 5
}

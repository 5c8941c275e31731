/*
 * Notice kinds, numbered from 1, so zero names no kind.
 */
namespace RenraTia.Platform;

public enum NoticeType
{
    Notice = 1,
    Announcement = 2,
    Message = 3
}

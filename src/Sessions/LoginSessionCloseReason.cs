/*
 * String reasons for closing a login session: logout or timeout.
 */
namespace RenraTia.Sessions;

public static class LoginSessionCloseReason
{
    public const string Logout = "Logout";
    public const string Timeout = "Timeout";
}

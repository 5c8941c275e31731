/*
 * Int codes for captcha mode, where zero means disabled.
 */
namespace RenraTia.Security;

/// <summary>
/// 登录验证码模式常量。
/// </summary>
public static class LoginCaptchaModeConst
{
    public const int Disabled = 0;
    public const int Svg = 1;
    public const int Slide = 2;
}

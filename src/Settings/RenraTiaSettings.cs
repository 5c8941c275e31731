/*
 * Setting names for the platform, all built from one private prefix, so every key begins with
 * RenraTia followed by a dot. Keys are grouped by area: login captcha, tenant code generation,
 * password policy, export retention, invoice OCR, education consumption, data masking, two-factor
 * and UI theme. Each name is a compile-time constant string formed by concatenation.
 */
namespace RenraTia.Settings;

public static class RenraTiaSettings
{
    /// <summary>
    /// Changing this prefix renames every key below at once.
    /// </summary>
    private const string Prefix = "RenraTia";

    // 登录 / 验证码
    public const string LoginCaptchaMode = Prefix + ".Login.CaptchaMode";

    // 租户编码生成
    public const string TenantCodeAutoGenerate = Prefix + ".Tenant.Code.AutoGenerate";
    /// <summary>
    /// As an example, this key resolves to RenraTia.Tenant.Code.Prefix.
    /// </summary>
    public const string TenantCodePrefix = Prefix + ".Tenant.Code.Prefix";
    public const string TenantCodeRegion = Prefix + ".Tenant.Code.Region";

    // 密码策略
    public const string PasswordForceChangeOnFirstLogin =
        Prefix + ".Password.ForceChangeOnFirstLogin";

    // 导出
    public const string ExportFileRetentionDays =
        Prefix + ".Export.File.RetentionDays";

    // 发票 OCR
    public const string InvoiceOcrEngine = Prefix + ".Invoice.Ocr.Engine";
    public const string InvoiceOcrMaxFileSizeMb = Prefix + ".Invoice.Ocr.MaxFileSizeMb";
    public const string InvoiceOcrGatewayUrl = Prefix + ".Invoice.Ocr.Gateway.Url";
    public const string InvoiceOcrGatewayApiKey = Prefix + ".Invoice.Ocr.Gateway.ApiKey";
    /// <summary>
    /// The name is split over two lines only for width; it resolves to
    /// RenraTia.Invoice.Ocr.Gateway.TimeoutSeconds.
    /// </summary>
    public const string InvoiceOcrGatewayTimeoutSeconds =
        Prefix + ".Invoice.Ocr.Gateway.TimeoutSeconds";

    // 教育扩展
    public const string ConsumptionDeductUnit =
        Prefix + ".Education.Consumption.DeductUnit";
    public const string ConsumptionUnitMinutes =
        Prefix + ".Education.Consumption.UnitMinutes";
    public const string ConsumptionDeductTiming =
        Prefix + ".Education.Consumption.DeductTiming";
    public const string ConsumptionAbsencePolicy =
        Prefix + ".Education.Consumption.AbsencePolicy";
    /// <summary>
    /// The leave, makeup and expiry policy keys match by name the LeavePolicyKind, MakeupPolicyKind
    /// and ExpiryPolicyKind enums.
    /// </summary>
    public const string ConsumptionLeavePolicy =
        Prefix + ".Education.Consumption.LeavePolicy";
    public const string ConsumptionMakeupPolicy =
        Prefix + ".Education.Consumption.MakeupPolicy";
    public const string ConsumptionExpiryPolicy =
        Prefix + ".Education.Consumption.ExpiryPolicy";
    public const string ConsumptionBalanceAlertThreshold =
        Prefix + ".Education.Consumption.BalanceAlertThreshold";
    public const string ConsumptionManualAdjustRequiresApproval =
        Prefix + ".Education.Consumption.ManualAdjustRequiresApproval";

    // 数据脱敏
    public const string DataMaskingEnabled = Prefix + ".Security.DataMasking.Enabled";

    // 两步验证
    public const string TwoFactorPolicy = Prefix + ".Security.TwoFactor.Policy";
    public const string TwoFactorIssuer = Prefix + ".Security.TwoFactor.Issuer";

    // Identity UI 主题定制
    public const string UiThemeMode = Prefix + ".UI.ThemeMode";
    /// <summary>
    /// Each theme option is its own key, for example RenraTia.UI.Accent for the accent.
    /// </summary>
    public const string UiAccent = Prefix + ".UI.Accent";
    public const string UiRadius = Prefix + ".UI.Radius";
    public const string UiFontScale = Prefix + ".UI.FontScale";
    public const string UiDensity = Prefix + ".UI.Density";
}

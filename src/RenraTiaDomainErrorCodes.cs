/*
 * Collects the business error code strings for domain exceptions. Each code is "RenraTia:"
 * followed by six digits. The first two digits pick the area: 01 security center, 02 export
 * center, 03 invoice OCR, 04 tenant domain, database, provisioning and content publish, 05
 * organization units, 06 tenant profiles. Within 04 the fifth digit separates the sub-areas:
 * 04000x domains, 04001x databases, 04002x provisioning, 04003x content publish.
 */
namespace RenraTia;

/// <summary>
/// Every value is distinct, and within each group the last digit counts up from 1, as 040011 to
/// 040015 show. The values are const strings, so callers compile them in. Any message or record
/// keyed on a code stops matching if its value changes. A further sub-area under 04 would take the
/// next free fifth digit and start at 040041.
/// </summary>
public static class RenraTiaDomainErrorCodes
{
    // ── 安全中心 SecurityCenter（0xxxxx）────────────────────
    /// <summary>配置项值不合法。</summary>
    public const string InvalidSettingValue = "RenraTia:010001";
    /// <summary>验证码模式不合法。</summary>
    public const string InvalidCaptchaMode = "RenraTia:010002";
    /// <summary>过期天数不合法。</summary>
    public const string InvalidPasswordPeriodDays = "RenraTia:010003";

    // ── 导出中心 ExportCenter（2xxxxx）──────────────────────
    /// <summary>同类导出任务进行中（重复提交）。</summary>
    public const string ExportJobAlreadyActive = "RenraTia:020001";
    /// <summary>导出任务不存在。</summary>
    public const string ExportJobNotFound = "RenraTia:020002";
    /// <summary>未知的导出模块。</summary>
    public const string ExportProviderNotFound = "RenraTia:020003";
    /// <summary>同时进行中的导出任务过多。</summary>
    public const string ExportJobTooManyActive = "RenraTia:020004";
    /// <summary>任务无可下载文件（未完成或已清理）。</summary>
    public const string ExportFileNotAvailable = "RenraTia:020005";
    /// <summary>导出模块不允许被租户启用。</summary>
    public const string ExportProviderNotAllowed = "RenraTia:020006";

    // ── 发票 OCR（3xxxxx）────────────────────────────────────
    /// <summary>不支持的文件类型。</summary>
    public const string InvoiceOcrUnsupportedFile = "RenraTia:030001";
    /// <summary>文件过大。</summary>
    public const string InvoiceOcrFileTooLarge = "RenraTia:030002";
    /// <summary>OCR 引擎未配置。</summary>
    public const string InvoiceOcrEngineNotConfigured = "RenraTia:030003";
    /// <summary>PDF 无文本层。</summary>
    public const string InvoiceOcrNoTextLayer = "RenraTia:030004";
    /// <summary>未能从文件中识别出发票字段。</summary>
    public const string InvoiceOcrNoFields = "RenraTia:030005";
    /// <summary>OCR 引擎处理失败。</summary>
    public const string InvoiceOcrEngineFailed = "RenraTia:030006";

    // ── 租户域名 TenantDomain（4xxxxx）──────────────────────
    /// <summary>域名格式不合法。</summary>
    public const string TenantDomainInvalid = "RenraTia:040001";
    /// <summary>域名已被占用。</summary>
    public const string TenantDomainAlreadyUsed = "RenraTia:040002";
    /// <summary>按 leaf label 受保护，不可删除。</summary>
    public const string TenantDomainPlatformProtected = "RenraTia:040003";

    // ── 租户数据库 TenantDatabase（4xxxxx）────────────────
    /// <summary>库名格式不合法。</summary>
    public const string TenantDatabaseNameInvalid = "RenraTia:040011";
    /// <summary>库名已存在。</summary>
    public const string TenantDatabaseAlreadyExists = "RenraTia:040012";
    /// <summary>平台库受保护，不可供租户使用。</summary>
    public const string TenantDatabasePlatformProtected = "RenraTia:040013";
    /// <summary>密码无法解密。</summary>
    public const string TenantDatabasePasswordUndecryptable = "RenraTia:040014";
    /// <summary>租户数据库未配置。</summary>
    public const string TenantDatabaseNotConfigured = "RenraTia:040015";

    // ── 租户开通 Provisioning（4xxxxx）────────────────────
    /// <summary>开通流程某一步失败。</summary>
    public const string TenantProvisioningStepFailed = "RenraTia:040021";

    // ── 资源发布 ContentPublish（4xxxxx）──────────────────
    /// <summary>只读部署下禁止校机构。</summary>
    public const string ContentPublishReadOnly = "RenraTia:040031";
    /// <summary>同目标已有批次进行中。</summary>
    public const string ContentPublishBatchRunning = "RenraTia:040032";
    /// <summary>校环境记录不存在。</summary>
    public const string ContentPublishRecordNotFound = "RenraTia:040033";
    /// <summary>机构未开通此记录范围的功能。</summary>
    public const string ContentPublishScopeInvalid = "RenraTia:040034";

    // ── 组织机构 OrganizationUnit（5xxxxx）─────────────────
    /// <summary>校区仍有子级，不可删除。</summary>
    public const string OrganizationUnitHasChildren = "RenraTia:050001";
    /// <summary>校区仍被学员引用。</summary>
    public const string OrganizationUnitHasMembers = "RenraTia:050002";
    /// <summary>名称已被占用。</summary>
    public const string OrganizationUnitNameDuplicated = "RenraTia:050003";
    /// <summary>用户已是该组织机构成员。</summary>
    public const string OrganizationUnitMemberExists = "RenraTia:050004";
    /// <summary>成员不存在。</summary>
    public const string OrganizationUnitMemberNotFound = "RenraTia:050005";
    /// <summary>组织架构深度超限。</summary>
    public const string OrganizationUnitDepthExceeded = "RenraTia:050006";

    // ── 租户档案 TenantProfile（6xxxxx）────────────────────
    /// <summary>租户档案不存在（托管租户无档案属正常降级，不应抛此码）。</summary>
    public const string TenantProfileNotFound = "RenraTia:060001";
}

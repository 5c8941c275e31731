/*
 * Stand-in for the ABP package Volo.Abp.Validation, which the registry here does not serve: the
 * marker type of the framework's validation texts, used as a base resource.
 */
using Volo.Abp.Localization;

namespace Volo.Abp.Validation.Localization;

[LocalizationResourceName("AbpValidation")]
public class AbpValidationResource
{
}

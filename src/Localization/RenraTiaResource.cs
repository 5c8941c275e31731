/*
 * Empty marker type; its attribute gives ABP the localization resource name RenraTia.
 */
using Volo.Abp.Localization;

namespace RenraTia.Localization;

[LocalizationResourceName("RenraTia")]
public class RenraTiaResource
{
}

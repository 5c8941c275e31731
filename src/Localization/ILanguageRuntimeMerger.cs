/*
 * Contract for folding the enabled languages into the runtime language list, given the root
 * service provider.
 */
using System;
using System.Threading.Tasks;

namespace RenraTia.Localization;

public interface ILanguageRuntimeMerger
{
    /// <summary>
    /// Merges the enabled languages into the runtime language list.
    /// </summary>
    Task MergeEnabledLanguagesAsync(IServiceProvider rootServiceProvider);
}

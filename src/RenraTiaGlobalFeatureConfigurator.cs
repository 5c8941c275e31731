/*
 * Runs global-feature setup through a OneTimeRunner, so repeated Configure calls execute it at
 * most once.
 */
using Volo.Abp.Threading;

namespace RenraTia;

public static class RenraTiaGlobalFeatureConfigurator
{
    private static readonly OneTimeRunner OneTimeRunner = new OneTimeRunner();

    public static void Configure()
    {
        OneTimeRunner.Run(() =>
        {
        });
    }
}

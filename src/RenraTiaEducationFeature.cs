/*
 * Process-wide switch for the teaching features: starts enabled, changes only through SetEnabled,
 * and ConfigurationSection holds the settings key.
 */
namespace RenraTia;

/// <summary>
/// 教育业务开关。
/// </summary>
public static class RenraTiaEducationFeature
{
    public const string ConfigurationSection = "RenraTia:Education:IsEnabled";

    public static bool Enabled { get; private set; } = true;

    public static void SetEnabled(bool enabled)
    {
        Enabled = enabled;
    }
}

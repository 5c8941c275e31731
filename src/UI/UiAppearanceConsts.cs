/*
 * Holds allowlists for UI appearance settings. Theme mode, accent colour, corner radius, font
 * scale and density each expose their string values, a default, an IsValid check and an All list.
 * Normalize takes any of those All lists with a fallback and returns the value only when it
 * appears in the list, otherwise the fallback, so requested settings are forced into range. All
 * matching is exact and case-sensitive.
 */
using System.Collections.Generic;
using System.Linq;

namespace RenraTia.UI;

/// <summary>
/// UI workspace appearance — shared allowlists.
/// Unknown values fall back to the documented defaults.
/// </summary>
public static class UiAppearanceConsts
{
    public static class ThemeMode
    {
        public const string Light = "light";
        public const string Dark = "dark";
        public const string Auto = "auto";

        public const string Default = Auto;

        /// <summary>
        /// Pattern match against the three constants, so null or differently cased input such as
        /// "Dark" returns false.
        /// </summary>
        public static bool IsValid(string value) => value is Light or Dark or Auto;
        public static readonly IReadOnlyList<string> All = new[] { Light, Dark, Auto };
    }

    public static class Accent
    {
        public const string Blue = "blue";
        public const string Indigo = "indigo";
        public const string Violet = "violet";
        public const string Teal = "teal";
        public const string Green = "green";
        public const string Orange = "orange";
        public const string Rose = "rose";
        public const string Slate = "slate";

        public const string Default = Blue;

        /// <summary>
        /// Unlike the other rows, this checks membership in All, with the null test first.
        /// </summary>
        public static bool IsValid(string value) => value is not null && All.Contains(value);
        public static readonly IReadOnlyList<string> All = new[]
        {
            Blue, Indigo, Violet, Teal, Green, Orange, Rose, Slate
        };
    }

    /// <summary>
    /// Radius row — per-primitive values for card/pill/chip.
    /// </summary>
    public static class Radius
    {
        public const string Sharp = "sharp";
        public const string Soft = "soft";
        public const string Round = "round";

        public const string Default = Soft;

        public static bool IsValid(string value) => value is Sharp or Soft or Round;
        public static readonly IReadOnlyList<string> All = new[] { Sharp, Soft, Round };
    }

    public static class FontScale
    {
        /// <summary>
        /// The stored codes are the short forms sm, md and lg, not the constant names.
        /// </summary>
        public const string Small = "sm";
        public const string Medium = "md";
        public const string Large = "lg";

        public const string Default = Medium;

        public static bool IsValid(string value) => value is Small or Medium or Large;
        public static readonly IReadOnlyList<string> All = new[] { Small, Medium, Large };
    }

    /// <summary>Density row — comfortable vs compact control heights.</summary>
    public static class Density
    {
        public const string Comfortable = "comfortable";
        public const string Compact = "compact";

        public const string Default = Comfortable;

        public static bool IsValid(string value) => value is Comfortable or Compact;
        public static readonly IReadOnlyList<string> All = new[] { Comfortable, Compact };
    }

    /// <summary>
    /// Example: Normalize("Dark", ThemeMode.All, ThemeMode.Default) returns "auto" because the
    /// comparison is ordinal, and null also yields the fallback. The fallback is returned as given,
    /// without a check against allowed.
    /// </summary>
    public static string Normalize(string? value, IReadOnlyList<string> allowed, string fallback)
        => value is not null && allowed.Contains(value) ? value : fallback;
}

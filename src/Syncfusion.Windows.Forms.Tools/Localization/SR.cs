using System.Globalization;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The localized strings of the tools (dialog captions, button texts, …).
    /// </summary>
    internal static class SR
    {
        /// <summary>
        /// The string of the current UI culture; the name itself when none is given.
        /// </summary>
        public static string GetString(string name)
        {
            return ToolsLocalizationResourceAccessor.Instance.GetString(name);
        }

        public static string GetString(CultureInfo culture, string name)
        {
            return ToolsLocalizationResourceAccessor.Instance.GetString(culture, name);
        }
    }
}

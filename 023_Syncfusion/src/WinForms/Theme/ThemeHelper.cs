namespace Syncfusion.WinForms.Theme
{
    /// <summary>
    /// Answers theme questions for controls that take a theme by name.
    /// </summary>
    public static class ThemeHelper
    {
        /// <summary>
        /// Tells whether the control draws through its visual style (ThemeStyle): true once it has
        /// a theme name other than "Default". The look of each theme is the default style its
        /// visual style class carries.
        /// </summary>
        public static bool IsVisualStyleBasedTheme(IThemeProvider control)
        {
            if (control == null)
            {
                return false;
            }
            string theme = control.ThemeName;
            return !string.IsNullOrEmpty(theme) && theme != "Default";
        }
    }
}

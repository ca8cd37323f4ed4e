using System;

namespace Syncfusion.Windows.Forms.Events
{
    /// <summary>
    /// Handles the change of a control's theme.
    /// </summary>
    public delegate void ThemeChangedEventHandler(object sender, ThemeChangedEventArgs e);

    /// <summary>
    /// Specifies the arguements to provide information about a theme changes.
    /// </summary>
    /// <exclude/>
    public class ThemeChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The constructor always overwrites this initial value, so a null argument leaves
        /// ThemeName null.
        /// </summary>
        private string themeName=string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="ThemeChangedEventArgs"/> class.
        /// </summary>
        public ThemeChangedEventArgs(string themeName)
        {
            // Stored as given, with no null or empty check.
            this.themeName = themeName;
        }

        /// <summary>
        /// Gets the theme name.
        /// </summary>
        public string ThemeName
        {
            get
            {
                return this.themeName;
            }
        }
    }
}

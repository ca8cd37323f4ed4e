namespace Syncfusion.XForms.Themes
{
    /// <summary>
    /// An element whose colors follow the theme resources of its control.
    /// </summary>
    public interface IThemeElement
    {
        /// <summary>
        /// Called when the theme of the element's control changes.
        /// </summary>
        /// <param name="oldTheme">The theme before the change.</param>
        /// <param name="newTheme">The theme after the change.</param>
        void OnControlThemeChanged(string oldTheme, string newTheme);

        /// <summary>
        /// Called when the theme shared by all controls changes.
        /// </summary>
        /// <param name="oldTheme">The theme before the change.</param>
        /// <param name="newTheme">The theme after the change.</param>
        void OnCommonThemeChanged(string oldTheme, string newTheme);
    }
}

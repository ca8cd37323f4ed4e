using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Events;

namespace Syncfusion.WinForms.Theme
{
    /// <summary>
    /// Implementers must also satisfy IVisualStyle, since this interface inherits from it.
    /// </summary>
    public interface IThemeProvider : IVisualStyle
    {
        #region Properties

        event ThemeChangedEventHandler ThemeNameChanged;

        /// <summary>
        /// This is settable, unlike ControlName, so callers can change the theme after the control
        /// is created.
        /// </summary>
        string ThemeName { get; set;}

        string ControlName { get; }

        /// <summary>
        /// Gets and sets the base theme name to the control.
        /// </summary>
        string BaseThemeName { get; set; }

        /// <summary>
        /// Applies themes to the control.
        /// </summary>
        bool CanApplyTheme { get; set; }

        /// <summary>
        /// Gets and sets to override style
        /// </summary>
        bool CanOverrideStyle { get; set; }

        bool IsVisualStyleEnabled { get; }
        #endregion

        #region Methods
        /// <summary>
        /// Gets the active theme name.
        /// </summary>
        string GetActiveThemeName();
        #endregion
    }
}

/*
 * Decides the back, border, slider and text colours of a toggle button in an Office 2016 theme.
 * GetRenderer turns a theme name into a renderer object. GetColors then chooses among the virtual
 * colour properties from the button's Enabled, ToggleState and visual state. GetColors reads only
 * those properties, so a derived renderer changes every colour it returns by overriding them.
 */
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The colours of a <see cref="ToggleButton"/> in the Office 2016 Colorful theme; the White,
    /// DarkGray and Black renderers override them.
    /// </summary>
    public class Office2016ToggleButtonRenderer
    {
        /// <summary>
        /// In the active state this colour also serves as the border, so the border blends into the
        /// fill.
        /// </summary>
        internal virtual Color ToggleButtonActiveStateBackColor
        {
            get { return Color.FromArgb(255, 1, 115, 199); }
        }

        /// <summary>
        /// In the active state this colour is used for both the slider and the text.
        /// </summary>
        internal virtual Color ToggleButtonActiveStateForeColor
        {
            get { return Color.White; }
        }

        internal virtual Color ToggleButtonInactiveStateBackColor
        {
            get { return Color.White; }
        }

        internal virtual Color ToggleButtonInactiveStateHoverColor
        {
            get { return Color.FromArgb(255, 240, 240, 240); }
        }

        internal virtual Color ToggleButtonInactiveStateBorderColor
        {
            get { return Color.FromArgb(255, 102, 102, 102); }
        }

        internal virtual Color ToggleButtonInactiveStateHoverBorderColor
        {
            get { return Color.FromArgb(255, 68, 68, 68); }
        }

        internal virtual Color ToggleButtonInactiveStateForeColor
        {
            get { return Color.FromArgb(255, 68, 68, 68); }
        }

        /// <summary>
        /// Slider colour of an enabled inactive button that the mouse is not over.
        /// </summary>
        internal virtual Color ToggleButtonInactiveSliderBackColor
        {
            get { return Color.FromArgb(255, 102, 102, 102); }
        }

        internal virtual Color ToggleButtonInactiveSliderHoverColor
        {
            get { return Color.FromArgb(255, 68, 68, 68); }
        }

        internal virtual Color ToggleButtonDisabledStateBackColor
        {
            get { return Color.White; }
        }

        internal virtual Color ToggleButtonDisabledStateBorderColor
        {
            get { return Color.FromArgb(255, 198, 198, 198); }
        }

        internal virtual Color ToggleButtonDisabledSliderBackColor
        {
            get { return Color.FromArgb(255, 198, 198, 198); }
        }

        internal virtual Color ToggleButtonDisabledForeColor
        {
            get { return Color.FromArgb(255, 198, 198, 198); }
        }

        /// <summary>
        /// The renderer of an Office 2016 theme name, or null for any other name.
        /// </summary>
        internal static Office2016ToggleButtonRenderer GetRenderer(string themeName)
        {
            // The match is exact and case-sensitive, so a null or differently cased name falls to
            // default and yields null. Every call creates a new renderer.
            switch (themeName)
            {
                case "Office2016Colorful":
                    return new Office2016ToggleButtonRenderer();
                case "Office2016White":
                    return new Office2016WhiteToggleButtonRenderer();
                case "Office2016DarkGray":
                    return new Office2016DarkGrayToggleButtonRenderer();
                case "Office2016Black":
                    return new Office2016BlackToggleButtonRenderer();
                default:
                    return null;
            }
        }

        /// <summary>
        /// The back, border, slider and text colours of the button in its state.
        /// </summary>
        internal void GetColors(ToggleButton button, out Color back, out Color border, out Color slider, out Color text)
        {
            bool active = button.ToggleState == ToggleButtonState.Active;
            // Any visual state other than Normal counts as hover here. Hover only changes the
            // inactive colours.
            bool hover = button.ToggleButtonVisualState != Syncfusion.Windows.Forms.Enums.VisualState.Normal;
            // The disabled check comes first, so a disabled button keeps the disabled colours even
            // when its ToggleState is Active.
            if (!button.Enabled)
            {
                back = ToggleButtonDisabledStateBackColor;
                border = ToggleButtonDisabledStateBorderColor;
                slider = ToggleButtonDisabledSliderBackColor;
                text = ToggleButtonDisabledForeColor;
            }
            else if (active)
            {
                back = ToggleButtonActiveStateBackColor;
                border = ToggleButtonActiveStateBackColor;
                slider = ToggleButtonActiveStateForeColor;
                text = ToggleButtonActiveStateForeColor;
            }
            else
            {
                back = hover ? ToggleButtonInactiveStateHoverColor : ToggleButtonInactiveStateBackColor;
                border = hover ? ToggleButtonInactiveStateHoverBorderColor : ToggleButtonInactiveStateBorderColor;
                slider = hover ? ToggleButtonInactiveSliderHoverColor : ToggleButtonInactiveSliderBackColor;
                text = ToggleButtonInactiveStateForeColor;
            }
        }
    }
}

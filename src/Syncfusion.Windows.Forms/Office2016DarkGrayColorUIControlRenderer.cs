using System.Drawing;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// This class is used to set the dark gray color to controls.
    /// </summary>
    internal class Office2016DarkGrayColorUIControlRenderer : ColorUIControlRenderer
    {
        /// <summary>
        /// Return the ColorUIControlForeColor
        /// </summary>
        internal override Color ColorUIControlForeColor
        {
            get
            {
                // DarkGray theme: light text for the dark tab area.
                return ColorTranslator.FromHtml("#c5c5c5");
            }
        }

        /// <summary>
        /// Sets the ColorUIControlListBoxForeColor
        /// </summary>
        internal override Color ColorUIControlListBoxForeColor
        {
            get
            {
                // The list stays light in this theme, so its text is dark.
                return ColorTranslator.FromHtml("#444444");
            }
        }

        /// <summary>
        ///  Sets the ColorUIControlListBoxBackColor
        /// </summary>
        internal override Color ColorUIControlListBoxBackColor
        {
            get
            {
                  return ColorTranslator.FromHtml("#f0f0f0");
            }
        }


        /// <summary>
        /// Sets the ColorUIControlMetroColor 
        /// </summary>
        internal override Color ColorUIControlMetroColor
        {
            get
            {
                // DarkGray is the only theme that replaces the blue accent with gray.
                return ColorTranslator.FromHtml("#505050");
            }
        }

        /// <summary>
        /// Sets the ColorUIControlTabPanelBackground
        /// </summary>
        internal override Color ColorUIControlTabPanelBackground
        {
            get
            {
                // Tab panel background. The fore color above is light so it reads against this
                // panel.
                return ColorTranslator.FromHtml("#5e5e5e");
            }
        }

        /// <summary>
        /// Sets the MetroForeColor
        /// </summary>
        internal override Color ColorUIControlMetroForeColor
        {
            get
            {
                // Near-white text on the gray accent.
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

    }
}

using System.Drawing;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// This class is used to set the black color to controls.
    /// </summary>
    internal class Office2016BlackColorUIControlRenderer : ColorUIControlRenderer
    {
        /// <summary>
        /// Return the ColorUIControlForeColor
        /// </summary>
        internal override Color ColorUIControlForeColor
        {
            get
            {
                // Black theme: light gray text for a dark background.
                return ColorTranslator.FromHtml("#969696");
            }
        }

        /// <summary>
        /// Sets the ColorUIControlListBoxForeColor
        /// </summary>
        internal override Color ColorUIControlListBoxForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        /// <summary>
        ///  Sets the ColorUIControlListBoxBackColor
        /// </summary>
        internal override Color ColorUIControlListBoxBackColor
        {
            get
            {
                // The list box is dark in this theme and the text above is near white, which keeps
                // the two readable together.
                return ColorTranslator.FromHtml("#363636");
            }
        }


        /// <summary>
        /// Sets the ColorUIControlMetroColor 
        /// </summary>
        internal override Color ColorUIControlMetroColor
        {
            get
            {  
                // Same accent as the base theme.
                return ColorTranslator.FromHtml("#0173c7");
            }
        }

        /// <summary>
        /// Sets the ColorUIControlTabPanelBackground
        /// </summary>
        internal override Color ColorUIControlTabPanelBackground
        {
            get
            {
                // The tab panel is a solid dark gray here, not the base transparent.
                return ColorTranslator.FromHtml("#444444");
            }
        }

        /// <summary>
        /// Sets the MetroForeColor
        /// </summary>
        internal override Color ColorUIControlMetroForeColor
        {
            get
            {
                // The fore color on the accent equals the tab panel color here, not the white used
                // by the base theme.
                return ColorTranslator.FromHtml("#444444");
            }
        }
    }
}

using System.Drawing;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// This class is used to set the white color to controls.
    /// </summary>
    internal class Office2016WhiteColorUIControlRenderer : ColorUIControlRenderer
    {

        /// <summary>
        /// Return the ColorUIControlForeColor
        /// </summary>
        internal override Color ColorUIControlForeColor
        {
            get
            {
                // Same value as the base fore color. It is restated so this theme does not depend
                // on the base class default.
                return ColorTranslator.FromHtml("#444444");
            }
        }

        /// <summary>
        /// Sets the ColorUIControlListBoxForeColor
        /// </summary>
        internal override Color ColorUIControlListBoxForeColor
        {
            get
            {
                // White theme list text is slightly lighter than the base value.
                return ColorTranslator.FromHtml("#5e5e5e");
            }
        }

        /// <summary>
        ///  Sets the ColorUIControlListBoxBackColor
        /// </summary>
        internal override Color ColorUIControlListBoxBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }


        /// <summary>
        /// Sets the ColorUIControlMetroColor 
        /// </summary>
        internal override Color ColorUIControlMetroColor
        {
            get
            {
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
                // Light gray tab panel instead of the base transparent.
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        /// <summary>
        /// Sets the MetroForeColor
        /// </summary>
        internal override Color ColorUIControlMetroForeColor
        {
            get
            {
                // Same value as the base, written as the named constant.
                return Color.White;
            }
        }
    }
}

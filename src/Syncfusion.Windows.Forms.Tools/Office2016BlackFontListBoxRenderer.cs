namespace Syncfusion.Windows.Forms.Tools
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Represents the renderer used for drawing the FontListBox in Office2016Black appearance
    /// </summary>
    internal class Office2016BlackFontListBoxRenderer : Fontlistboxrenderer
    {
        /// <summary>
        /// Dark theme: light text on a dark fill, the reverse of the White renderer's contrast.
        /// </summary>
        private Color normalBackColor = ColorTranslator.FromHtml("#363636");
        private Color normalTextColor = ColorTranslator.FromHtml("#d3d3d3");
        /// <summary>
        /// The selected fill is only slightly lighter than the normal fill, so the selection is
        /// marked mainly by the text turning to pure white.
        /// </summary>
        private Color selectedBackColor = ColorTranslator.FromHtml("#444444");
        private Color selectedTextColor = ColorTranslator.FromHtml("#ffffff");

        /// <summary>
        /// Get the custom NormalBackgorund color
        /// </summary>
        public override Color NormalBackColor
        {
            // Overrides return fixed values; these colours do not follow any system or control
            // colour settings.
            get
            {
                return this.normalBackColor;
            }
        }

        /// <summary>
        /// Get the custom NormalTextColor color
        /// </summary>
        public override Color NormalTextColor
        {
            get
            {
                return this.normalTextColor;
            }
        }

        /// <summary>
        /// Get the custom SelectedBackgorund color
        /// </summary>
        public override Color SelectedBackColor
        {
            get
            {
                return this.selectedBackColor;
            }
        }

        /// <summary>
        /// Get the custom SelectedTextColor color
        /// </summary>
        public override Color SelectedTextColor
        {
            get
            {
                return this.selectedTextColor;
            }
        }
    }
}

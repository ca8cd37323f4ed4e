namespace Syncfusion.Windows.Forms.Tools
{
    using System.Drawing;

    /// <summary>
    /// Represents the renderer used for drawing the FontListBox in Office2016DarkGray appearance
    /// </summary>
    internal class Office2016DarkGrayFontListBoxRenderer : Fontlistboxrenderer
    {
        /// <summary>
        /// Despite the DarkGray name, the list colours are light: a pale grey fill with dark text.
        /// </summary>
        private Color normalBackColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color normalTextColor = ColorTranslator.FromHtml("#444444");
        /// <summary>
        /// Selected rows use a light blue fill with text darker than the normal text, keeping
        /// contrast on the coloured background.
        /// </summary>
        private Color selectedBackColor = ColorTranslator.FromHtml("#9bcaef");
        private Color selectedTextColor = ColorTranslator.FromHtml("#262626");

        /// <summary>
        /// Get the custom NormalBackgorund color
        /// </summary>
        public override Color NormalBackColor
        {
            // Each getter only returns its field, so changing a theme colour means editing the
            // initializer above.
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

namespace Syncfusion.Windows.Forms.Tools
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Represents the renderer used for drawing the FontListBox in Office2016White appearance
    /// </summary>
    internal class Office2016WhiteFontListBoxRenderer : Fontlistboxrenderer
    {
        /// <summary>
        /// Colours are parsed once per renderer instance from HTML hex strings;
        /// ColorTranslator.FromHtml throws on a malformed string, so a typo fails when the renderer
        /// is constructed.
        /// </summary>
        private Color normalBackColor = ColorTranslator.FromHtml("#ffffff");
        private Color normalTextColor = ColorTranslator.FromHtml("#5e5e5e");
        /// <summary>
        /// The selected text colour equals the Black theme's selected back colour, so the same hex
        /// value serves as text here and as a fill there.
        /// </summary>
        private Color selectedBackColor = ColorTranslator.FromHtml("#92c0e0");
        private Color selectedTextColor = ColorTranslator.FromHtml("#444444");

        /// <summary>
        /// Get the custom NormalBackgorund color
        /// </summary>
        public override Color NormalBackColor
        {
            // Each getter returns the field unchanged, so the colour stays fixed for the
            // renderer's lifetime; Color is a value type, so callers cannot alter it through the
            // returned value.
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

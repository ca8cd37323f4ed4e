using System.Drawing;


namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Each override returns a fixed colour, so this theme never changes at run time.
    /// </summary>
    internal class Office2016BlackColorPickerUIAdvRenderer : ColorPickerUIAdvRendererBase
    {
        #region Fields

        private ColorPickerUIAdv m_colorPicker = null;

        #endregion

        #region Initialize

        internal Office2016BlackColorPickerUIAdvRenderer(ColorPickerUIAdv control) : base(control)
        {
            // Kept alongside the reference given to the base so the private ColorPicker property
            // can return it.
            this.m_colorPicker = control;
        }

        #endregion

        #region Private Members


        /// <summary>
        /// Gets colorPicker.
        /// </summary>
        private ColorPickerUIAdv ColorPicker
        {
            get
            {
                return this.m_colorPicker;
            }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Gets the background color for ColorPickerUIAdv.
        /// </summary>
        internal override Color BackColor
        {
            get
            {
                // FromHtml parses the string on every read; a six-digit hex value such as this
                // gives an opaque colour with red, green and blue each 38.
                return ColorTranslator.FromHtml("#262626");
            }
        }

        /// <summary>
        /// Gets the border color for normal sate ColorItem.
        /// </summary>
        internal override Color ItemBorderColor
        {
            get
            {
                return System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// Gets the border color for ColorItem when color is highlighted with mouse.
        /// </summary>
        internal override Color HighlightedBorderColor
        {
            get
            {
                // The three-argument FromArgb sets alpha to 255, so this border is fully opaque.
                return System.Drawing.Color.FromArgb(243, 148, 54);
            }
        }

        /// <summary>
        /// Gets the border color for ColorItem when a color is selected.
        /// </summary>
        internal override Color SelectedBorderColor
        {
            get
            {
                return System.Drawing.Color.FromArgb(235, 75, 13);
            }
        }

        /// <summary>
        /// Gets the border color for ColorItem when color is highlighted when selected with mouse.
        /// </summary>
        internal override Color SelectedHighlightedBorderColor
        {
            get
            {
                return System.Drawing.Color.Black;
            }
        }


        /// <summary>
        /// Gets the back color for Header when GroupHeader is enabled.
        /// </summary>
        internal override Color GroupHeaderBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#505050");
            }
        }

        /// <summary>
        /// Parsed once when the renderer is created, so every read of ForeColor returns the same
        /// stored value; the other colours are rebuilt on each read.
        /// </summary>
        private Color m_foreColor = ColorTranslator.FromHtml("#f0f0f0");
        /// <summary>
        /// Gets the foreground color of the ColorPickerUIAdv.
        /// </summary>
        internal override Color ForeColor
        {
            get
            {
                return m_foreColor;
            }
        }

        #endregion
    }
}

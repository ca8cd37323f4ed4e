/*
 * Supplies a fixed color scheme for a ColorPickerUIAdv by overriding the color properties of
 * ColorPickerUIAdvRendererBase. Each getter returns a constant, so the only state is the control
 * reference, which is handed to both the base constructor and a local field.
 */
using System.Windows.Forms;
using System.Drawing;
namespace Syncfusion.Windows.Forms.Tools
{
    internal class Office2016DarkGrayColorPickerUIAdvRenderer : ColorPickerUIAdvRendererBase
    {
        ColorPickerUIAdv m_colorPicker;

        internal override Color BackColor
        {
            get
            {
                // The HTML string is parsed again on every read, giving an opaque light gray with
                // 240 in each channel.
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        private ColorPickerUIAdv ColorPicker
        {
            get
            {
                return this.m_colorPicker;
            }
        }

        internal override Color ItemBorderColor
        {
            get
            {
                return Color.White;
            }
        }

        internal override Color HighlightedBorderColor
        {
            get
            {
                // The three-argument FromArgb sets alpha to 255, so these highlight and selection
                // borders are fully opaque.
                return Color.FromArgb(243, 148, 54);
            }
        }

        internal override Color SelectedBorderColor
        {
            get
            {
                return Color.FromArgb(235, 75, 13);
            }
        }

        internal override Color SelectedHighlightedBorderColor
        {
            get
            {
                return Color.Black;
            }
        }

        internal override Color GroupHeaderBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#e1e1e1");
            }
        }

        internal Office2016DarkGrayColorPickerUIAdvRenderer(ColorPickerUIAdv control)
            : base(control)
        {
            // The same control goes to the base constructor and to m_colorPicker, so the private
            // ColorPicker property returns the instance the base was built with.
            this.m_colorPicker = control;
        }

        internal override Color ForeColor
        {
            get
            {
                // Text is a near-black gray, 38 per channel.
                return ColorTranslator.FromHtml("#262626");
            }
        }
    }
}

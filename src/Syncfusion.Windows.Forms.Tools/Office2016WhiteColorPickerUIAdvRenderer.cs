/*
 * Gives a ColorPickerUIAdv a second fixed color scheme by overriding border, header and text
 * colors of ColorPickerUIAdvRendererBase with constant values. BackColor is not overridden here,
 * so its value comes from the base class.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class Office2016WhiteColorPickerUIAdvRenderer : ColorPickerUIAdvRendererBase
    {
        ColorPickerUIAdv m_colorPicker;

        internal Office2016WhiteColorPickerUIAdvRenderer(ColorPickerUIAdv control)
            : base(control)
        {
            // Keeps its own copy of the control reference, which the private ColorPicker property
            // exposes.
            this.m_colorPicker = control;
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
                // The border colors match the dark gray renderer, so the two schemes differ only
                // in background and text color.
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

        internal override Color ForeColor
        {
            get
            {
                // Text is a gray of 68 per channel, lighter than the 38 per channel used by the
                // dark gray renderer.
                return ColorTranslator.FromHtml("#444444");
            }
        }
    }
}

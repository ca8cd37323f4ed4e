using System.Windows.Forms;
using System.Drawing;
using System.Resources;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
    /// Used for applying the custom Skins for SplitButton control.
	/// </summary>
	public class Office2016ColorfulSplitButtonRenderer : ISplitButtonRenderer
	{
        /// <summary>
        ///  Gets or sets the  ArrowColorDefault.
        /// </summary>
        public SolidBrush ArrowColorDefault;

        /// <summary>
        /// Nominal glyph size. It sets the icon font size in points, and half of it (4 logical
        /// units) shifts the arrow horizontally.
        /// </summary>
        private int imageWidth = 8;

        /// <summary>
        /// Logical inset taken off both glyph coordinates, pulling the arrow up and left.
        /// </summary>
        private int fontIconPadding = 2;

        /// <summary>
        /// Draws the Arrow.
        /// </summary>
        /// <param name="left">paint the arrow from left.</param>
        /// <param name="top">The absolute top.</param>
        /// <param name="width">the arrow's width.</param>
        /// <param name="height">the button's height.</param>
        /// <param name="e">paint args.</param>
        /// <param name="ArrowColor">Arrowcolor</param>
        public void DrawArrow(int left, int top, int width, int height, PaintEventArgs e, Color ArrowColor)
        {
            // Here x is left, plus 4 logical units converted to device units, minus 2. For
            // example, if the conversion returns 4, left 60 gives x = 62.
            float x = left + DpiAware.LogicalToDeviceUnits(imageWidth / 2) - fontIconPadding;
            // The top argument plays no part. A height of 22 with a converted padding of 2 gives y
            // = 9.
            int y = height / 2 - (int)DpiAware.LogicalToDeviceUnits(fontIconPadding);

            ArrowColorDefault = new SolidBrush(ArrowColor);

            // The size is in points, so the glyph scales with the font.
            using (Font IconFont = new Font(Helper.IconFontHelper.FontFamilies[0], imageWidth, FontStyle.Regular))
            using (SolidBrush Brush = new SolidBrush(ArrowColor))
            {
                e.Graphics.DrawString(Helper.IconFontHelper.GetFontAsString(Helper.IconFontHelper.IconFont.BottomArrow), IconFont, Brush, new PointF(x, y));
            }
        }

        /// <summary>
        ///  Draws the Border.
        /// </summary>
        /// <param name="e">paint args.</param>
        /// <param name="width">the button's  width.</param>
        /// <param name="height">the button's height.</param>
        /// <param name="splitwidth">split width</param>
        /// <param name="outerColor">outeroutercolor.</param>
        /// <param name="innerColor">inner color</param>
        /// <param name="arrowOuter"> arrow outer</param>
        /// <param name="arrowInner"> arrow inner</param>
        /// <param name="buttonInner"> button inner</param>
        public void DrawBorder(PaintEventArgs e, int width, int height, int splitwidth, Color outerColor, Color innerColor, Color arrowOuter, Color arrowInner, Color buttonInner)
        {
                Pen buttonVOuter = new Pen(outerColor);
                Pen arrowVOuter = new Pen(arrowOuter);
                // The button part spans 0..width-splitwidth-1. With width 80 and splitwidth 16,
                // that is 0..63.
                e.Graphics.DrawLine(buttonVOuter, new Point(0, 0), new Point(width - splitwidth - 1, 0));
                e.Graphics.DrawLine(buttonVOuter, new Point(0, (height - 1)), new Point(width - splitwidth - 1, height - 1));
                // This ends at height, one row past the bottom edge.
                e.Graphics.DrawLine(buttonVOuter, new Point(0, 0), new Point(0, height));
                // The divider is in the arrow colour and spans rows 1..height-2, so the corners
                // belong to the edges.
                e.Graphics.DrawLine(arrowVOuter, new Point(width - splitwidth - 1, 1), new Point(width - splitwidth - 1, height - 2));
                // This is drawn after the button top line and shares x = 63, so that pixel takes
                // the arrow colour.
                e.Graphics.DrawLine(arrowVOuter, new Point(width - splitwidth - 1, 0), new Point(width - 2, 0));
                e.Graphics.DrawLine(arrowVOuter, new Point(width - 1, 0), new Point(width - 1, height - 1));
                // This starts at x = 64, leaving the divider's bottom pixel in the button colour.
                e.Graphics.DrawLine(arrowVOuter, new Point(width - splitwidth, height - 1), new Point(width - 1, height - 1));
                arrowVOuter.Dispose();
                buttonVOuter.Dispose();
        }

        /// <summary>
        /// Draws the text.
        /// </summary>
        /// <param name="e">The paint args.</param>
        /// <param name="text">splitbutton's text.</param>
        /// <param name="font">The font.</param>
        /// <param name="color">The forecolor.</param>
        /// <param name="totalwidth">The splitButton width.</param>
        /// <param name="totalheight">The splitButton height.</param>
        /// <param name="splitwidth">Split width.</param>
        public void DrawText(PaintEventArgs e, string text, Font font, Color color, int totalwidth, int totalheight, int splitwidth)
        {
            SolidBrush fontBrush = new SolidBrush(color);
            StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.EllipsisCharacter;
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Center;
            // The text is limited to the button part and inset by 1. With 80 and 16 the centred,
            // ellipsis-trimmed caption fits a 64-pixel width.
            Rectangle rect = new Rectangle(1, 1, totalwidth - splitwidth, totalheight);
            e.Graphics.DrawString(text, font, fontBrush, rect, format);
            fontBrush.Dispose();
            format.Dispose();

        }
    }
}

using System.Windows.Forms;
using System.Drawing;
using System.Resources;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
    /// Used for applying the custom Skins for SplitButton control.
	/// </summary>
	public class Office2016BlackSplitButtonRenderer : ISplitButtonRenderer
	{
        /// <summary>
        ///  Gets or sets the  ArrowColorDefault.
        /// </summary>
        public SolidBrush ArrowColorDefault;

        /// <summary>
        /// Nominal glyph size; DrawArrow uses it as the icon font size in points and halves it (8 /
        /// 2 = 4 logical units) for the horizontal offset.
        /// </summary>
        private int imageWidth = 8;

        /// <summary>
        /// Logical gap subtracted from both glyph coordinates to pull the arrow up and left.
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
            // The offset is left plus the device-unit value of 4 logical units, minus 2 unscaled.
            // For example, if the conversion returns 4, left 80 gives x = 82.
            float x = left + DpiAware.LogicalToDeviceUnits(imageWidth / 2) - fontIconPadding;
            // The top parameter is not used. The glyph is placed from half the height, so a height
            // of 24 and a converted padding of 2 give y = 10.
            int y = height / 2 - (int)DpiAware.LogicalToDeviceUnits(fontIconPadding);

            ArrowColorDefault = new SolidBrush(ArrowColor);

            // The size argument is in points, so the arrow glyph scales with the font, not the
            // pixel box.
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
                // The button part runs from x = 0 to width - splitwidth - 1. With width 100 and
                // splitwidth 20, that is 0..79.
                e.Graphics.DrawLine(buttonVOuter, new Point(0, 0), new Point(width - splitwidth - 1, 0));
                e.Graphics.DrawLine(buttonVOuter, new Point(0, (height - 1)), new Point(width - splitwidth - 1, height - 1));
                // This line ends at height rather than height - 1, one row past the bottom edge.
                e.Graphics.DrawLine(buttonVOuter, new Point(0, 0), new Point(0, height));
                // This is the divider between the two parts, in the arrow colour. It spans rows
                // 1..height-2, so the corners stay with the top and bottom edges.
                e.Graphics.DrawLine(arrowVOuter, new Point(width - splitwidth - 1, 1), new Point(width - splitwidth - 1, height - 2));
                // This starts on the divider column and is drawn after the button top line, so
                // pixel (79, 0) in the example takes the arrow colour.
                e.Graphics.DrawLine(arrowVOuter, new Point(width - splitwidth - 1, 0), new Point(width - 2, 0));
                e.Graphics.DrawLine(arrowVOuter, new Point(width - 1, 0), new Point(width - 1, height - 1));
                // This starts one column right of the divider (80..99 in the example), leaving
                // (79, height-1) in the button colour.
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
            // Only the button part is used, offset by 1 to clear the border. With 100 and 20 the
            // text is centred and ellipsis-trimmed in an 80-pixel-wide box.
            Rectangle rect = new Rectangle(1, 1, totalwidth - splitwidth, totalheight);
            e.Graphics.DrawString(text, font, fontBrush, rect, format);
            fontBrush.Dispose();
            format.Dispose();

        }
    }
}

using System.Windows.Forms;
using System.Drawing;
using System.Resources;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
    /// Used for applying the custom Skins for SplitButton control.
	/// </summary>
	public class Office2016DarkGraySplitButtonRenderer : ISplitButtonRenderer
	{
        /// <summary>
        ///  Gets or sets the  ArrowColorDefault.
        /// </summary>
        public SolidBrush ArrowColorDefault;

        /// <summary>
        /// This size is used twice in DrawArrow: as the icon font size in points, and halved (8 / 2
        /// = 4 logical units) for the horizontal offset.
        /// </summary>
        private int imageWidth = 8;

        /// <summary>
        /// Logical gap subtracted from both glyph coordinates to move the arrow up and left.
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
            // The offset is left plus 4 logical units in device units, minus an unscaled 2. For
            // example, if the conversion yields 4, left 80 gives x = 82.
            float x = left + DpiAware.LogicalToDeviceUnits(imageWidth / 2) - fontIconPadding;
            // Vertical placement ignores top and uses half the height. A height of 30 and a
            // converted padding of 2 give y = 13.
            int y = height / 2 - (int)DpiAware.LogicalToDeviceUnits(fontIconPadding);

            ArrowColorDefault = new SolidBrush(ArrowColor);

            // The icon size is in points, so the glyph scales with the font rather than with a
            // fixed pixel box.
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
                // The button top edge covers x = 0..width-splitwidth-1. With width 120 and
                // splitwidth 24, that is 0..95.
                e.Graphics.DrawLine(buttonVOuter, new Point(0, 0), new Point(width - splitwidth - 1, 0));
                e.Graphics.DrawLine(buttonVOuter, new Point(0, (height - 1)), new Point(width - splitwidth - 1, height - 1));
                // The left edge runs to height, one row beyond the last visible row.
                e.Graphics.DrawLine(buttonVOuter, new Point(0, 0), new Point(0, height));
                // The divider takes the arrow colour on rows 1..height-2 only, leaving both
                // corners to the horizontal edges.
                e.Graphics.DrawLine(arrowVOuter, new Point(width - splitwidth - 1, 1), new Point(width - splitwidth - 1, height - 2));
                // This overlaps the button top line at x = 95 and is drawn later, so that corner
                // pixel ends up in the arrow colour.
                e.Graphics.DrawLine(arrowVOuter, new Point(width - splitwidth - 1, 0), new Point(width - 2, 0));
                e.Graphics.DrawLine(arrowVOuter, new Point(width - 1, 0), new Point(width - 1, height - 1));
                // This begins at x = 96 in the example, so the bottom pixel on the divider column
                // keeps the button colour.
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
            // The text box covers the button part only, inset by 1. With 120 and 24 it is 96 wide,
            // and the caption is centred and trimmed with an ellipsis there.
            Rectangle rect = new Rectangle(1, 1, totalwidth - splitwidth, totalheight);
            e.Graphics.DrawString(text, font, fontBrush, rect, format);
            fontBrush.Dispose();
            format.Dispose();

        }
    }
}

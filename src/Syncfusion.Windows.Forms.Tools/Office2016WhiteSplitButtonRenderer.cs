/*
 * Paints a split button in a white Office 2016 style: an outline, a caption and a drop-down arrow
 * glyph. The outline's main part and its arrow segment use different colours. The caption is kept
 * to the area left of the arrow segment, whose width is the split width. Each method draws
 * straight onto the Graphics of the given PaintEventArgs.
 */
using System.Drawing;
using Syncfusion.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using System.Windows.Forms.Design;
using Syncfusion.Windows.Forms.Tools;
namespace Syncfusion.Windows.Forms.Tools
{
    public class Office2016WhiteSplitButtonRenderer : ISplitButtonRenderer
    {
        /// <summary>
        /// Replaced by a brush of the arrow colour on each DrawArrow call.
        /// </summary>
        public SolidBrush ArrowColorDefault;
        /// <summary>
        /// Used both as a logical pixel offset for the arrow and as the glyph's font size.
        /// </summary>
        private int imageWidth = 8;
        private const int fontIconPadding = 2;

        public void DrawArrow(int left, int top, int width, int height, PaintEventArgs e, Color ArrowColor)
        {
            // Where logical and device units match, x is left + 4 - 2, so left + 2. With a height
            // of 24, y is 12 - 2 = 10.
            float x = left + DpiAware.LogicalToDeviceUnits(imageWidth / 2) - fontIconPadding;
            int y = (height / 2) - (int)DpiAware.LogicalToDeviceUnits(fontIconPadding);
            this.ArrowColorDefault = new SolidBrush(ArrowColor);
            using (Font fontFamily = new Font(Helper.IconFontHelper.FontFamilies[0], imageWidth, FontStyle.Regular))
            using (SolidBrush backbrush = new SolidBrush(ArrowColor))
            {
                e.Graphics.DrawString(Helper.IconFontHelper.GetFontAsString(Helper.IconFontHelper.IconFont.SmallDownArrow), fontFamily, backbrush, new PointF(x, y));
            }
        }

        /// <summary>
        /// The outer colour draws the top, bottom and left edges of the main part. The arrow outer
        /// colour draws the divider and the segment's own edges. With width 100 and split width 20,
        /// the divider is at x = 79 and the right edge at x = 99.
        /// </summary>
        public void DrawBorder(PaintEventArgs e, int width, int height, int splitwidth, Color outerColor, Color innerColor, Color arrowOuter, Color arrowInner, Color buttonInner)
        {
            Pen outer = new Pen(outerColor);
            
            Pen arrowInnerPen = new Pen(arrowOuter);

            e.Graphics.DrawLine(outer, new Point(0, 0), new Point((width - (splitwidth)) - 1, 0));
            e.Graphics.DrawLine(outer, new Point(0, height - 1), new Point((width - (splitwidth)) - 1, height - 1));
            e.Graphics.DrawLine(outer, new Point(0, 0), new Point(0, height));
            
            e.Graphics.DrawLine(arrowInnerPen, new Point((width - (splitwidth)) - 1, 1), new Point((width - (splitwidth)) - 1, height - 2));
            e.Graphics.DrawLine(arrowInnerPen, new Point((width - (splitwidth)) - 1, 0), new Point(width - 2, 0));
            e.Graphics.DrawLine(arrowInnerPen, new Point(width - 1, 0), new Point(width - 1, height - 1));
            e.Graphics.DrawLine(arrowInnerPen, new Point(width - (splitwidth), height - 1), new Point(width - 1, height - 1));

            arrowInnerPen.Dispose();

            outer.Dispose();
        }
        public void DrawText(PaintEventArgs e, string text, Font font, Color color, int totalwidth, int totalheight, int splitwidth)
        {
            SolidBrush newm = new SolidBrush(color);
            StringFormat apple = new StringFormat();
            apple.Trimming = StringTrimming.EllipsisCharacter;
            apple.LineAlignment = StringAlignment.Center;
            apple.Alignment = StringAlignment.Center;
            // The caption is centred in a box as wide as the main part, 80 px for the example
            // above. Text too long for it is cut with an ellipsis.
            Rectangle orange = new Rectangle(1, 1, totalwidth - (splitwidth), totalheight);
            e.Graphics.DrawString(text, font, newm, orange, apple);
            
            newm.Dispose();
            
            apple.Dispose();
        }
    }
}

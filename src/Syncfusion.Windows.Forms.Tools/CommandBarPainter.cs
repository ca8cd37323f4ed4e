using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The state a button of a command bar (its drop-down, the close button of a floating bar) is
    /// drawn in.
    /// </summary>
    public enum CBButtonState
    {
        Normal,
        Hot,
        Pressed
    }

    /// <summary>
    /// Where a command bar is: docked at an edge of its form, or floating in a window of its own.
    /// </summary>
    public enum CommandBarDockState
    {
        Top,
        Bottom,
        Left,
        Right,
        Float
    }

    /// <summary>
    /// Draws the parts of a command bar in given colours: the docked background, gripper, text
    /// and drop-down button, and the floating bar's frame, caption and buttons.
    /// </summary>
    internal static class CommandBarPainter
    {
        /// <summary>
        /// A gradient across the bar from the light to the dark colour, and a line at its far edge.
        /// </summary>
        internal static void PaintDockedBackground(Graphics g, bool bRTL, bool bVertical, Rectangle rect, Color colorLight, Color colorDark, Color borderColor)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            LinearGradientMode mode = bVertical ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
            using (Brush brush = new LinearGradientBrush(rect, colorLight, colorDark, mode))
            {
                g.FillRectangle(brush, rect);
            }
            using (Pen pen = new Pen(borderColor))
            {
                if (bVertical)
                {
                    int x = bRTL ? rect.Left : rect.Right - 1;
                    g.DrawLine(pen, x, rect.Top, x, rect.Bottom - 1);
                }
                else
                {
                    g.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
                }
            }
        }

        /// <summary>
        /// Rows of dots, each with a light dot under it, along the gripper.
        /// </summary>
        internal static void PaintGripper(Graphics g, Rectangle rect, bool bRTL, bool bVertical, Color colorLight, Color colorDark)
        {
            using (Brush light = new SolidBrush(colorLight))
            using (Brush dark = new SolidBrush(colorDark))
            {
                if (bVertical)
                {
                    int y = rect.Top + rect.Height / 2 - 1;
                    for (int x = rect.Left + 3; x + 2 <= rect.Right - 2; x += 4)
                    {
                        g.FillRectangle(light, x + 1, y + 1, 2, 2);
                        g.FillRectangle(dark, x, y, 2, 2);
                    }
                }
                else
                {
                    int x = rect.Left + rect.Width / 2 - 1;
                    for (int y = rect.Top + 3; y + 2 <= rect.Bottom - 2; y += 4)
                    {
                        g.FillRectangle(light, x + 1, y + 1, 2, 2);
                        g.FillRectangle(dark, x, y, 2, 2);
                    }
                }
            }
        }

        /// <summary>
        /// The bar's text, turned for a vertical bar.
        /// </summary>
        internal static void PaintDockedText(Graphics g, Rectangle rect, string text, Font font, Color color, bool bRTL, bool bVertical)
        {
            using (StringFormat format = new StringFormat())
            using (Brush brush = new SolidBrush(color))
            {
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                format.FormatFlags = StringFormatFlags.NoWrap;
                if (bRTL)
                {
                    format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                }
                if (bVertical)
                {
                    format.FormatFlags |= StringFormatFlags.DirectionVertical;
                }
                g.DrawString(text, font, brush, rect, format);
            }
        }

        /// <summary>
        /// The drop-down button at the end of the bar: a gradient, the chevron of hidden content
        /// and the arrow of the bar's menu.
        /// </summary>
        internal static void PaintDropDownButton(Graphics g, Rectangle rect, bool bRTL, bool bVertical, bool bShowChevron, Color colorLight, Color colorDark, Color colorArrow, bool bShowArrow)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            using (Brush brush = new LinearGradientBrush(rect, colorLight, colorDark, bVertical ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, rect);
            }
            int cx = rect.Left + rect.Width / 2;
            using (Pen pen = new Pen(colorArrow))
            using (Brush arrow = new SolidBrush(colorArrow))
            {
                if (bShowChevron)
                {
                    int y = rect.Top + 4;
                    for (int i = 0; i < 2; i++)
                    {
                        g.DrawLines(pen, new[] { new Point(cx - 3 + i * 3, y), new Point(cx - 1 + i * 3, y + 2), new Point(cx - 3 + i * 3, y + 4) });
                    }
                }
                if (bShowArrow)
                {
                    int y = rect.Bottom - 7;
                    g.FillPolygon(arrow, new[] { new Point(cx - 3, y), new Point(cx + 3, y), new Point(cx, y + 3) });
                }
            }
        }

        /// <summary>
        /// The floating bar: a frame, a caption band and the content area.
        /// </summary>
        internal static void PaintFloatingBackground(Graphics g, Rectangle rect, Rectangle contentRect, Color headerColor, Color borderColor, Color contentColor, Color footerColor)
        {
            using (Brush header = new SolidBrush(headerColor))
            {
                g.FillRectangle(header, rect);
            }
            using (Brush content = new SolidBrush(contentColor))
            {
                g.FillRectangle(content, contentRect);
            }
            using (Pen footer = new Pen(footerColor))
            {
                g.DrawLine(footer, contentRect.Left, contentRect.Bottom - 1, contentRect.Right - 1, contentRect.Bottom - 1);
            }
            using (Pen border = new Pen(borderColor))
            {
                g.DrawRectangle(border, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);
            }
        }

        /// <summary>
        /// The caption of a floating bar.
        /// </summary>
        internal static void PaintFloatingText(Graphics g, Rectangle rect, string text, Font font, Color color, bool bRTL)
        {
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis |
                (bRTL ? TextFormatFlags.Right | TextFormatFlags.RightToLeft : TextFormatFlags.Left);
            TextRenderer.DrawText(g, text, font, rect, color, flags);
        }

        /// <summary>
        /// A button of the floating caption: its box and a cross.
        /// </summary>
        internal static void PaintFloatingCloseButton(Graphics g, Rectangle rect, Color borderColor, Color fillColor, Color crossColor)
        {
            PaintFloatingButton(g, rect, borderColor, fillColor);
            Rectangle cross = Rectangle.Inflate(rect, -4, -4);
            using (Pen pen = new Pen(crossColor, 1.5f))
            {
                g.DrawLine(pen, cross.Left, cross.Top, cross.Right, cross.Bottom);
                g.DrawLine(pen, cross.Right, cross.Top, cross.Left, cross.Bottom);
            }
        }

        /// <summary>
        /// The drop-down button of the floating caption: its box and an arrow.
        /// </summary>
        internal static void PaintFloatingDropDownButton(Graphics g, Rectangle rect, Color borderColor, Color fillColor, Color chevronColor)
        {
            PaintFloatingButton(g, rect, borderColor, fillColor);
            int cx = rect.Left + rect.Width / 2;
            int cy = rect.Top + rect.Height / 2;
            using (Brush brush = new SolidBrush(chevronColor))
            {
                g.FillPolygon(brush, new[] { new Point(cx - 3, cy - 1), new Point(cx + 4, cy - 1), new Point(cx, cy + 3) });
            }
        }

        private static void PaintFloatingButton(Graphics g, Rectangle rect, Color borderColor, Color fillColor)
        {
            using (Brush fill = new SolidBrush(fillColor))
            {
                g.FillRectangle(fill, rect);
            }
            using (Pen border = new Pen(borderColor))
            {
                g.DrawRectangle(border, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);
            }
        }
    }
}

/*
 * Paints a command bar in the theme held by a CommandBarController. OnDraw is the entry point: it
 * stores the controller in a static field that the private helpers read. It then paints in a fixed
 * order: background, drop-down button with optional arrow and chevron, caption, and gripper, so
 * each later part lands on top of the background. Orientation and right-to-left layout are worked
 * out once in OnDraw and passed down. Shapes, rectangles and state colors come from
 * CommandBarStyleHelper.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Syncfusion.Windows.Forms.Tools.XPMenus;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Rendering style for CommandbarThemeProvider.
    /// </summary>
    internal class CommandBarThemeRenderer
    {
        /// <summary>
        /// Each OnDraw call overwrites this field, and the private helpers read it, so they are
        /// valid only after OnDraw has assigned it.
        /// </summary>
        static CommandBarController controller;
        private const int chevronArrowNumber = 2;
        /// <summary>
        /// Spacing between the two chevron marks: 4 pixels at scale factor 1 and 8 at scale factor
        /// 2.
        /// </summary>
        static int chevronDistance = ScaleFactor * 4;
        static int gripperXOffset = ScaleFactor * 2;

        private static int ScaleFactor
        {
            get
            {
                if ((DpiAware.GetCurrentDpi() / 96) > 1.5f)
                    return 2;
                return 1;
            }
        }

        #region Rendering Methods


        private static void DrawText(Graphics g, CommandBar commandBar, Rectangle rect, bool isRTL, bool isVertical)
        {
            // Draws a single line that ends in an ellipsis when it does not fit, centered
            // vertically in rect. On vertical bars the text runs top to bottom.
            StringFormat format = new StringFormat();

            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.EllipsisCharacter;
            format.FormatFlags = StringFormatFlags.NoWrap;

            if (isRTL)
            {
                format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
            }

            if (isVertical)
            {
                format.FormatFlags |= StringFormatFlags.DirectionVertical;
            }            
            using (Brush b = new SolidBrush(controller.ThemeStyle.ForeColor))
            {
                g.DrawString(commandBar.Text, controller.ThemeStyle.Font, b, rect, format);
            }            
            format.Dispose();
        }//End DrawText()

        private static void DrawBackground(Graphics menuGraphics, Rectangle rect, bool isRTL, bool isVertical)
        {
            // The clip is saved before the helper cuts the corner triangles and is put back at the
            // end, so later drawing is not cut. The border is one line on the last pixel column,
            // Right - 1.
            if (isVertical)
            {
               Region clip = menuGraphics.Clip;
                CommandBarStyleHelper.SetCommadBarExcludeClip(menuGraphics, rect);

                if (rect.Width > 0 && rect.Height > 0)
                {
                    using (Brush b = new SolidBrush(controller.ThemeStyle.BackColor))
                    {
                        menuGraphics.FillRectangle(b, rect);
                    }

                }                
                int x = rect.Right -1;
                using (Pen pen = new Pen(controller.ThemeStyle.BorderColor))
                {
                    menuGraphics.DrawLine(pen, x, rect.Top, x, rect.Bottom);
                }                
                menuGraphics.Clip = clip;
            }
            else
            {
                Region clip = menuGraphics.Clip;
                using (Brush b = new SolidBrush(controller.ThemeStyle.BackColor))
                {
                    menuGraphics.FillRectangle(b, rect);
                }                

                    // The border runs along the last pixel row. In right-to-left layout it reaches
                    // one pixel further at each end: from Left - 1 to Right instead of from Left
                    // to Right - 1.
                    Point p1 = isRTL ? new Point(rect.Left - 1, rect.Bottom - 1) : new Point(rect.Left, rect.Bottom - 1);

                    Point p2 = isRTL ? new Point(rect.Right, rect.Bottom - 1) : new Point(rect.Right - 1, rect.Bottom - 1);

                using (Pen pen = new Pen(controller.ThemeStyle.BorderColor))
                {
                    menuGraphics.DrawLine(pen, p1, p2);
                }
                menuGraphics.Clip = clip;
            }
        }//End DrawBackground()

        private static void DrawDropDown(Graphics menuGraphics, Rectangle rect, bool isRTL, bool isVertical, CBButtonState state, bool showChevron, bool showArrow)
        {
            // The button is shifted one pixel right, so the path and the glyph offsets below are
            // measured from the shifted origin. The arrow is painted before the chevron, so the
            // chevron ends up on top.
            rect = new Rectangle(rect.X + 1, rect.Y, rect.Width, rect.Height);
            if (isVertical)
            {
                using (Brush b = new SolidBrush(controller.ThemeStyle.BackColor))
                {
                    using (GraphicsPath path = CommandBarStyleHelper.GetDropDownVerticalPath(rect, isRTL))
                    {
                        menuGraphics.FillPath(b, path);
                    }
                }
                if (showArrow)
                {
                    PaintDropDownVerticalArrow(menuGraphics, rect, isRTL, state);
                }
                if (showChevron)
                {
                    PaintChevronVertical(menuGraphics, rect, isRTL, state);
                }                
            }
            else
            {
                using (Brush b = new SolidBrush(controller.ThemeStyle.BackColor))
                {
                    using (GraphicsPath path = CommandBarStyleHelper.GetDropDownHorizontalPath(rect, isRTL))
                    {
                        menuGraphics.FillPath(b, path);
                    }
                }
                if (showArrow)
                {
                    PaintDropDownHorizontalArrow(menuGraphics, rect, isRTL, state);
                }
                if (showChevron)
                {
                    PaintChevronHorizontal(menuGraphics, rect, isRTL, state);
                }              
            }
        
        }//End DrawDropDown()

        /// <summary>
        /// Draws the icon-font glyph at 6 points at a fixed offset of (2, 21) from rect's corner;
        /// this offset is not DPI-scaled.
        /// </summary>
        private static void PaintDropDownHorizontalArrow(Graphics menuGraphics, Rectangle rect,bool isRTL, CBButtonState state)
        {
            Font font = new Font(Helper.IconFontHelper.FontFamilies[0], 6, FontStyle.Regular);
            using (SolidBrush brush = new SolidBrush(CommandBarStyleHelper.GetDropDownColor(controller, state)))
            {
                menuGraphics.DrawString(Helper.IconFontHelper.GetFontAsString(Helper.IconFontHelper.IconFont.DropDownHorizontal), font, brush, new PointF(rect.X + 2, rect.Y + 21));
            }
        }

        /// <summary>
        /// Right-to-left draws a left arrow at (2, 7), and left-to-right draws a right arrow at
        /// (21, 7). Both offsets are in unscaled pixels.
        /// </summary>
        private static void PaintDropDownVerticalArrow(Graphics menuGraphics, Rectangle rect, bool isRTL, CBButtonState state)
        {
            if (isRTL)
            {
                Font font = new Font(Helper.IconFontHelper.FontFamilies[0], 6, FontStyle.Regular);
                using (SolidBrush brush = new SolidBrush(CommandBarStyleHelper.GetDropDownColor(controller, state)))
                {
                    menuGraphics.DrawString(Helper.IconFontHelper.GetFontAsString(Helper.IconFontHelper.IconFont.ArrowLeft), font, brush, new PointF(rect.X + 2, rect.Y + 7));
                }
            }
            else
            {
                Font font = new Font(Helper.IconFontHelper.FontFamilies[0], 6, FontStyle.Regular);
                using (SolidBrush brush = new SolidBrush(CommandBarStyleHelper.GetDropDownColor(controller, state)))
                {
                    menuGraphics.DrawString(Helper.IconFontHelper.GetFontAsString(Helper.IconFontHelper.IconFont.ArrowRight), font, brush, new PointF(rect.X + 21, rect.Y + 7));
                }
            }
        }

        /// <summary>
        /// Draws two marks side by side. Each mark is a 2-unit vertical stroke with a 1-unit tick
        /// from its midpoint toward the reading direction. The mark is drawn twice, the second copy
        /// shifted 1 pixel back and 1 up. Below 168 DPI, the start is 4 pixels from rect's left, or
        /// 6 from its right in right-to-left, and 6 pixels down.
        /// </summary>
        private static void PaintChevronHorizontal(Graphics menuGraphics, Rectangle rect, bool isRTL, CBButtonState state)
        {
            int firstChevronLineDistance = -1;
            int secondChevronLineDistance = -1;
            int distance = chevronDistance;
            Point p1, p2, p3;
            Point p4 = Point.Empty;
            p1 = isRTL ? new Point(rect.X + rect.Width - (DpiAware.GetCurrentDpi() >= 168 ? (int)DpiAware.LogicalToDeviceUnits(6) : 6), rect.Y + (DpiAware.GetCurrentDpi() >= 168 ? (int)DpiAware.LogicalToDeviceUnits(6) : 6))
                : new Point(rect.X + (DpiAware.GetCurrentDpi() >= 168 ? (int)DpiAware.LogicalToDeviceUnits(4) : 4), rect.Y + (DpiAware.GetCurrentDpi() >= 168 ? (int)DpiAware.LogicalToDeviceUnits(6) : 6));
            for (int i = 0; i < 2; i++)
            {
                p2 = new Point(p1.X, p1.Y + (DpiAware.GetCurrentDpi() >= 168 ? (int)DpiAware.LogicalToDeviceUnits(2) : 2));
                p3 = new Point(p1.X, p1.Y + (int)DpiAware.LogicalToDeviceUnits(1));
                p4 = isRTL ? new Point(p1.X - (int)DpiAware.LogicalToDeviceUnits(1), p1.Y + (int)DpiAware.LogicalToDeviceUnits(1)) : new Point(p1.X + (int)DpiAware.LogicalToDeviceUnits(1), p1.Y + (int)DpiAware.LogicalToDeviceUnits(1));
                menuGraphics.DrawLine(new Pen(CommandBarStyleHelper.GetDropDownColor(controller, state)), p1, p2);
                menuGraphics.DrawLine(new Pen(CommandBarStyleHelper.GetDropDownColor(controller, state)), p3, p4);

                secondChevronLineDistance = isRTL ? 1 : -1;

                p1.Offset(secondChevronLineDistance, firstChevronLineDistance);
                p2.Offset(secondChevronLineDistance, firstChevronLineDistance);
                p3.Offset(secondChevronLineDistance, firstChevronLineDistance);
                p4.Offset(secondChevronLineDistance, firstChevronLineDistance);

                menuGraphics.DrawLine(new Pen(CommandBarStyleHelper.GetDropDownColor(controller, state)), p1, p2);
                menuGraphics.DrawLine(new Pen(CommandBarStyleHelper.GetDropDownColor(controller, state)), p3, p4);

                // Undoes the back-and-up shift and steps by chevronDistance. Example at scale 1,
                // left-to-right, below 168 DPI, with rect.X = 100: p1 starts at x 104 and its copy
                // sits at 103. Then distance = 4 - (-1) = 5, which puts the second mark at x 108
                // on the original row.
                distance = isRTL ? -chevronDistance - secondChevronLineDistance : chevronDistance - secondChevronLineDistance;
                p1.Offset(distance, -firstChevronLineDistance);

            }

        }//End PaintChevronHorizontal()

        /// <summary>
        /// Each mark is a 2-unit horizontal stroke with a 1-unit tick down from its middle,
        /// repeated one pixel up and left. The second mark sits chevronDistance below the first.
        /// Below 168 DPI, the start is 6 right and 6 down from rect's corner, or 7 in from its
        /// right and 3 down in right-to-left.
        /// </summary>
        private static void PaintChevronVertical(Graphics menuGraphics, Rectangle rect, bool isRTL, CBButtonState state)
        {
            int distance = 1;
            Point p1, p2, p3;
            Point p4 = new Point();
           
            p1 = isRTL ? new Point(rect.X + rect.Width - (DpiAware.GetCurrentDpi() >= 168 ? (int)DpiAware.LogicalToDeviceUnits(7) : 7), rect.Y + (DpiAware.GetCurrentDpi() >= 168 ? (int)DpiAware.LogicalToDeviceUnits(3) : 3))
                : new Point(rect.X + (DpiAware.GetCurrentDpi() >= 168 ? (int)DpiAware.LogicalToDeviceUnits(6) : 6), rect.Y + (DpiAware.GetCurrentDpi() >= 168 ? (int)DpiAware.LogicalToDeviceUnits(6) : 6));
            for (int i = 0; i < 2; i++)
            {
                p2 = new Point(p1.X + (int)DpiAware.LogicalToDeviceUnits(2), p1.Y);
                p3 = new Point(p1.X + (int)DpiAware.LogicalToDeviceUnits(1), p1.Y);
                p4 = new Point(p1.X + (int)DpiAware.LogicalToDeviceUnits(1), p1.Y + (int)DpiAware.LogicalToDeviceUnits(1));
                using (Pen pen = new Pen(CommandBarStyleHelper.GetDropDownColor(controller, state)))
                {
                    menuGraphics.DrawLine(pen, p1, p2);
                    menuGraphics.DrawLine(pen, p3, p4);
                }

                p1.Offset(-distance, -distance);
                p2.Offset(-distance, -distance);
                p3.Offset(-distance, -distance);
                p4.Offset(-distance, -distance);

                using (Pen pen = new Pen(CommandBarStyleHelper.GetDropDownColor(controller, state)))
                {
                    menuGraphics.DrawLine(pen, p1, p2);
                    menuGraphics.DrawLine(pen, p3, p4);
                }
                // X returns to its start, and Y advances by chevronDistance. At scale 1 and below
                // 168 DPI, a mark at rect.Y + 6 is followed by one at rect.Y + 10.
                p1.Offset(distance,chevronDistance + distance);

            }

        }//End PaintChevronVertical()

        /// <summary>
        /// Draws the gripper as staggered "." glyphs in the theme's gripper color. The count comes
        /// from the bar's height, or from its width on vertical bars, and all spacing is a multiple
        /// of ScaleFactor.
        /// </summary>
        private static void DrawGripper(Graphics gripperGraphics, Rectangle rect, bool isRTL, bool isVertical)
        {
            int numberGripperPoints = isVertical ? CommandBarStyleHelper.GetsNumberGripperPoints(rect.Width) : CommandBarStyleHelper.GetsNumberGripperPoints(rect.Height);
            int yOffset = ScaleFactor * 2;
            int xXoffset = ScaleFactor;
            int gripperXOffset = ScaleFactor * 2;
            int startX = ScaleFactor * 4;
            int size = ScaleFactor * 2;
            int offset = ScaleFactor;

            if (isVertical)
            {
                // Right-to-left starts at rect.Bottom - 4 * ScaleFactor * gripperXOffset, which is
                // Bottom - 8 at scale 1 and Bottom - 32 at scale 2.
                Rectangle startRect = isRTL ? new Rectangle(startX, rect.Bottom - ScaleFactor * 4* gripperXOffset, size, size) : new Rectangle(startX, gripperXOffset, size , size);
                Rectangle shadowRect = startRect;
                shadowRect.Offset(offset, offset);                
                // Each step draws two dots 4 * ScaleFactor apart on Y, plus a middle dot between
                // them shifted 2 * ScaleFactor toward the next step. The middle dot is skipped on
                // the last step, so a width of 24 gives 4 steps, 8 paired dots and 3 middle dots.
                for (int i = 0; i < numberGripperPoints; i++)
                {
                    using (SolidBrush brush = new SolidBrush(controller.ThemeStyle.GripperColor))
                    {
                        gripperGraphics.DrawString(".", controller.ThemeStyle.Font, brush, new Point(shadowRect.X, shadowRect.Y - ScaleFactor*5));

                        if (i < (numberGripperPoints - 1))
                        {
                            gripperGraphics.DrawString(".", controller.ThemeStyle.Font, brush, new Point(shadowRect.X + ScaleFactor * 2, shadowRect.Y - ScaleFactor * 7));
                        }
                        gripperGraphics.DrawString(".", controller.ThemeStyle.Font, brush, new Point(shadowRect.X, shadowRect.Y - ScaleFactor * 9));
                    }
                    startRect.X += startX;
                    shadowRect.X += startX;
                }
            }
            else
            {
                Rectangle startRect = isRTL ? new Rectangle(rect.Right - ScaleFactor * 4* gripperXOffset, startX, size, size) : new Rectangle(gripperXOffset, startX, size, size);
                Rectangle shadowRect = startRect;
                shadowRect.Offset(offset, offset);
                startRect.Y -= ScaleFactor * 8;
                // Starting from Y = -4 * ScaleFactor, each step places dots at X - ScaleFactor and
                // X + 3 * ScaleFactor. The middle dot sits at X + ScaleFactor, 2 * ScaleFactor
                // lower, and each step moves down 4 * ScaleFactor.
                for (int i = 0; i < numberGripperPoints; i++)
                {
                    using (SolidBrush brush = new SolidBrush(controller.ThemeStyle.GripperColor))
                    {
                        gripperGraphics.DrawString(".", controller.ThemeStyle.Font, brush, new Point(startRect.X - xXoffset, startRect.Y));

                        if (i < (numberGripperPoints - 1))
                        {
                            gripperGraphics.DrawString(".", controller.ThemeStyle.Font, brush, new Point(startRect.X + xXoffset, startRect.Y + yOffset));
                        }
                        gripperGraphics.DrawString(".", controller.ThemeStyle.Font, brush, new Point(startRect.X + ScaleFactor * 3, startRect.Y));
                    }
                    startRect.Y += startX;
                    shadowRect.Y += startX;
                }
            }            
        }//End DrawGripper()


        #endregion

        #region public methods


        /// <summary>
        /// Takes the controller as an argument instead of reading the static field. It only fills
        /// rect with the theme back color, skips empty rectangles and draws no border.
        /// </summary>
        internal static void DrawBackground(Graphics graphics, Rectangle rect, CommandBarController controller)
        {
            Rectangle bounds = rect;

            if (bounds.Width > 0 && bounds.Height > 0)
            {

                using (SolidBrush b = new System.Drawing.SolidBrush(controller.ThemeStyle.BackColor))
                {
                    graphics.FillRectangle(b, bounds);
                    b.Dispose();
                }
            }
        }


        internal static void OnDraw(CommandBarController cbController, CommandBar commandBar, Graphics graphics)
        {
            // This assignment must come first, because every private helper reads the static
            // controller.
            controller = cbController;

            bool isRTL = commandBar.IsRTL;

            bool isVertical = CommandBarStyleHelper.IsVertical(commandBar);

            Rectangle rect = commandBar.ClientRectangle;

            DrawBackground(graphics, rect, isRTL, isVertical);
            if (!commandBar.bHideDropDown)
            {
                CBButtonState state = commandBar.GetDropDownState();
                bool showChevron = commandBar.IsShowChevron();
                Rectangle rect1 = CommandBarStyleHelper.GetDropDownRect(commandBar);
                // The arrow appears only when the bar allows quick customizing or has an external
                // popup menu.
                DrawDropDown(graphics, rect1, isRTL, isVertical, state, showChevron , commandBar.AllowQuickCustomizing || commandBar.HasExternalPopupMenu);
            }

            // A floating bar shows its caption even when IsShowText is false.
            if (commandBar.IsShowText() || commandBar.cbarDockState == CommandBarDockState.Float)
            {
                Rectangle rect1 = commandBar.GetTextRectangle();
                DrawText(graphics, commandBar, rect1, isRTL, isVertical);
            }            

            if (!commandBar.bHideGripper)
            {
                Rectangle rect2 = commandBar.ClientRectangle;
                DrawGripper(graphics, rect2, isRTL, isVertical);
            }
        }


        #endregion

    }// End CommandBarRendere
}

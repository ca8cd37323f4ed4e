/*
 * Paints Office 2016 style backgrounds for tool strip items: hovered, checked and pressed buttons,
 * split buttons with their two halves and drop-down arrow, and overflow buttons. Each painter
 * picks its fill color by switching on ToolStipOffice2016ColorScheme. For the Colorful scheme it
 * usually reads Office2016ColorTable when one is set, and otherwise falls back to a fixed color.
 * The split button painter lays out the button and drop-down rectangles and hands each half to the
 * pressed or selected helper. It then draws the arrow and restores the Graphics state it saved
 * first. The overflow painter treats the ribbon quick-items overflow button apart from ordinary
 * overflow buttons.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Specifies the class for painting the Toolstrip using Office2016ColorScheme 
	/// </summary>
    public partial class Office2016ToolStripRenderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// Draws the selection image at the item's origin when the item is selected and not
        /// disabled. When the strip's top-level control is a Form, the image appears only while
        /// that form contains focus and the item has a positive size. Without a Form, or with no
        /// strip, the image is drawn regardless of focus.
        /// </summary>
        private bool PaintButtonBackgroundSelected(ToolStripItemRenderEventArgs e)
        {
            var result = false;
            var isOutsideForm = false;
            // A null strip counts as outside a form. The || in the focus check below
            // short-circuits on that, so e.ToolStrip is not dereferenced when it is null.
            if (e.ToolStrip == null || !(e.ToolStrip.TopLevelControl is Form))
            {
                isOutsideForm = true;
            }
            if (ToolStripRendererUtils.GetIsSelected(e.Item) && !ToolStripRendererUtils.GetIsDisabled(e.Item))
            {
                // Rectangles here start at Point.Empty because the item's Graphics is in item
                // coordinates.
                var rect = new Rectangle(Point.Empty, e.Item.Size);
                if (isOutsideForm || (rect.Width > 0 && rect.Height > 0 && e.ToolStrip.TopLevelControl.ContainsFocus))
                {
                    var graphics = e.Graphics;
                    // The image is requested for the item's full rectangle and drawn unscaled at
                    // the top-left corner.
                    var toolstripItemImageSelected = GetToolstripItemImageSelected(rect);
                    graphics.DrawImage(toolstripItemImageSelected, Point.Empty);
                }
            }
            isOutsideForm = false;
            return result;
        }

        /// <summary>
        /// Fills a checked, enabled item with the scheme's checked color and returns true.
        /// Otherwise it draws nothing and returns false.
        /// </summary>
        private bool PaintButtonBackgroundChecked(ToolStripItemRenderEventArgs e)
        {
            var flag = false;
            if (ToolStripRendererUtils.GetIsChecked(e.Item) && !ToolStripRendererUtils.GetIsDisabled(e.Item))
            {
                // The fill is one pixel smaller than the item in each direction, so a 24x22 item
                // is filled as 23x21 from the origin.
                var rectangle = new Rectangle(0, 0, e.Item.Width - 1, e.Item.Height - 1);
                var color = Color.Empty;
                // If the scheme matches no case, color stays Color.Empty, whose alpha is zero, so
                // the fill has no visible effect.
                switch (this.ToolStipOffice2016ColorScheme)
                {
                    case Office2016ColorScheme.Black:
                        color = ColorTranslator.FromHtml("#505050");
                        break;
                    case Office2016ColorScheme.DarkGray:
                        color = ColorTranslator.FromHtml("#808080");
                        break;
                    case Office2016ColorScheme.White:
                        color = ColorTranslator.FromHtml("#92c0e0");
                        break;
                    case Office2016ColorScheme.Colorful:
                        // Colorful uses the color table's ButtonBackgroundSelected when a table
                        // exists.
                        color = Office2016ColorTable != null ? Office2016ColorTable.ButtonBackgroundSelected : ColorTranslator.FromHtml("#c5c5c5");
                        break;
                }
                    using (SolidBrush brush = new SolidBrush(color))
                    {
                        e.Graphics.FillRectangle(brush, rectangle);
                    }
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// Same shape as the checked painter, but keyed on the pressed state and using the pressed
        /// colors.
        /// </summary>
        private bool PaintButtonBackgroundPressed(ToolStripItemRenderEventArgs e)
        {
            var flag = false;
            if (ToolStripRendererUtils.GetIsPressed(e.Item) && !ToolStripRendererUtils.GetIsDisabled(e.Item))
            {
                var rectangle = new Rectangle(0, 0, e.Item.Width - 1, e.Item.Height - 1);
                var color = Color.Empty;
                switch (this.ToolStipOffice2016ColorScheme)
                {
                    case Office2016ColorScheme.Black:
                        color = ColorTranslator.FromHtml("#b2b2b2");
                        break;
                    case Office2016ColorScheme.DarkGray:
                        color = ColorTranslator.FromHtml("#808080");
                        break;
                    case Office2016ColorScheme.White:
                        color = ColorTranslator.FromHtml("#92c0e0");
                        break;
                    case Office2016ColorScheme.Colorful:
                        // Colorful takes ButtonBackgroundPressed from the color table when one is
                        // set.
                        color = Office2016ColorTable != null ? Office2016ColorTable.ButtonBackgroundPressed : ColorTranslator.FromHtml("#d2d2d2");
                        break;
                }
                    using (SolidBrush brush = new SolidBrush(color))
                    {
                        e.Graphics.FillRectangle(brush, rectangle);
                    }
                flag = true;
            }

            return flag;
        }


        /// <summary>
        /// Outlines the given polygon with a one-pixel pen of the border color and disposes the pen
        /// afterwards.
        /// </summary>
        private void PaintButtonBorder(ToolStripItemRenderEventArgs e, Point[] polygon, Color border)
        {
            using (Pen pen = new Pen(border))
            {
                e.Graphics.DrawPolygon(pen, polygon);
            }
        }
        
        /// <summary>
        /// Paints an enabled ToolStripSplitButton: a fill for each half according to its own
        /// pressed or selected state, then the drop-down arrow. Any other item, or a disabled one,
        /// is left untouched and returns false.
        /// </summary>
        private bool PaintSplitButtonBackground(ToolStripItemRenderEventArgs e)
        {
            var result = false;
            var toolStripSplitButton = e.Item as ToolStripSplitButton;
            if (toolStripSplitButton != null && toolStripSplitButton.Enabled)
            {
                // The button half takes the width of ButtonBounds and is two pixels shorter than
                // it.
                var rect = new Rectangle(Point.Empty, new Size(toolStripSplitButton.ButtonBounds.Width, toolStripSplitButton.ButtonBounds.Height - 2));
                if (toolStripSplitButton.Owner is SimplifiedOverflowDropDown)
                {
                    // Inside a SimplifiedOverflowDropDown the split moves 7 pixels left, since the
                    // drop-down half grows by the same 7 below. For example, ButtonBounds width 60
                    // with a 13-pixel drop-down gives a 53-pixel button half and a 20-pixel
                    // drop-down half starting at x = 53.
                    rect.Width -= 7;
                }
                // The drop-down half starts where the button half ends and takes its height from
                // the whole item Bounds.
                var dropDownRect = new Rectangle(new Point(rect.Right, rect.Top), new Size(toolStripSplitButton.DropDownButtonBounds.Width, toolStripSplitButton.Bounds.Height - 2));
                if (toolStripSplitButton.Owner is SimplifiedOverflowDropDown)
                {
                    dropDownRect.Width += 7;
                }
                // In right-to-left layout the halves swap sides: the drop-down moves to x = 0 and
                // the button half starts at its right edge.
                if (toolStripSplitButton.RightToLeft == RightToLeft.Yes)
                {
                    dropDownRect.Location = new Point(0, 0);
                    rect.Location = new Point(dropDownRect.Right, dropDownRect.Top);
                }

                var flag = !toolStripSplitButton.ButtonPressed && !toolStripSplitButton.DropDownButtonPressed &&(toolStripSplitButton.DropDownButtonSelected || toolStripSplitButton.ButtonSelected);
                var graphicsState = e.Graphics.Save();
                var rectangle2 = new Rectangle(0, 0, toolStripSplitButton.Width - 2, toolStripSplitButton.Height - 2);
                // In left-to-right layout the button fill loses its first pixel column while its
                // right edge stays put.
                if (toolStripSplitButton.RightToLeft == RightToLeft.No)
                {
                    rect.X += 1;
                    rect.Width -= 1;
                }
                // A pressed button half gets the pressed fill. Otherwise it gets the selected fill
                // when it is hovered or when the drop-down half is pressed, so pressing the arrow
                // also highlights the button half.
                if (toolStripSplitButton.ButtonPressed)
                {
                    this.PaintSplitButtonBackgroundPressed(e.Graphics, rect);
                }
                else if (toolStripSplitButton.ButtonSelected||toolStripSplitButton.DropDownButtonPressed)
                {
                    this.PaintSplitButtonBackgroundSelected(e.Graphics, rect);
                }
                if (toolStripSplitButton.DropDownButtonPressed)
                {
                    // The pressed drop-down fill shifts one pixel left, overlapping the last
                    // column of the button half's fill.
                    if (toolStripSplitButton.RightToLeft == RightToLeft.No)
                    {
                        dropDownRect.X -= 1;
                    }
                    this.PaintSplitButtonBackgroundPressed(e.Graphics, dropDownRect);
                }
                else if (toolStripSplitButton.DropDownButtonSelected)
                {
                    this.PaintSplitButtonBackgroundSelected(e.Graphics, dropDownRect);
                }

                // Picks the arrow color per scheme. It stays Color.Empty for a scheme not listed.
                Color color = Color.Empty;
                switch (this.ToolStipOffice2016ColorScheme)
                {
                    case Office2016ColorScheme.Black:
                        color = ColorTranslator.FromHtml("#ffffff");
                        break;
                    case Office2016ColorScheme.DarkGray:
                        color = ColorTranslator.FromHtml("#232323");
                        break;
                    case Office2016ColorScheme.White:
                        color = ColorTranslator.FromHtml("#3a3a3a");
                        break;
                    case Office2016ColorScheme.Colorful:
                        color = ColorTranslator.FromHtml("#3a3a3a");
                        break;
                }

                var arrowFillColor = e.Item.Enabled ? color : SystemColors.ControlDark;
                // Only this rectangle's height is used, to place the arrow's base line.
                var innerDropDownRect = Rectangle.Inflate(dropDownRect, -1, -1);
                bool flag3 = toolStripSplitButton?.Dock == DockStyle.Left || toolStripSplitButton?.Dock == DockStyle.Right;
                // Overflow owners get a bitmap arrow instead of the drawn triangle. Its position
                // uses the image's logical size, but it is drawn at the DPI-scaled size.
                // Left-to-right places the right arrow relative to OVERFLOW_ITEM_ARROWMARGIN from
                // the right edge. Right-to-left centers the left arrow on x = 7. Both are centered
                // vertically.
                if (toolStripSplitButton.Owner is SimplifiedOverflowDropDown)
                {
                    if (toolStripSplitButton.RightToLeft == RightToLeft.No)
                    {
                        e.Graphics.DrawImage(OverflowItemRightArrow, toolStripSplitButton.Bounds.Width - OVERFLOW_ITEM_ARROWMARGIN + (OverflowItemRightArrow.Width / 2), (toolStripSplitButton.Bounds.Height / 2) - (OverflowItemRightArrow.Height / 2), (int)DpiAware.LogicalToDeviceUnits((float)OverflowItemRightArrow.Width), (int)DpiAware.LogicalToDeviceUnits((float)OverflowItemRightArrow.Height));
                    }
                    else
                    {
                        e.Graphics.DrawImage(OverflowItemLeftArrow, 7 - (OverflowItemLeftArrow.Width / 2), (toolStripSplitButton.Bounds.Height / 2) - (OverflowItemLeftArrow.Height / 2), (int)DpiAware.LogicalToDeviceUnits((float)OverflowItemLeftArrow.Width), (int)DpiAware.LogicalToDeviceUnits((float)OverflowItemLeftArrow.Height));
                    }

                }
                else
                {
                    using (Brush brush = new SolidBrush(arrowFillColor))
                    {
                        // widthFactor is 0 at 96 dpi, 1 at 120 dpi and 2 at 144 dpi, so the arrow
                        // widens by one pixel per 24 dpi step.
                        var widthFactor = (DpiAware.GetCurrentDpi() - 96f) / 24f;
                        var f = 1f + widthFactor;
                        // dropDownRect.Width / 2 is integer division. For example, with width 12 at
                        // 120 dpi, arrowWidth = 6 + 2 = 8, the left point is X + 2, the right point is
                        // X + 10, and the tip is 4 pixels below the base line.
                        var arrowWidth = ((dropDownRect.Width / 2) + f);
                        var arrowLeft = ((float)dropDownRect.X) + ((dropDownRect.Width - arrowWidth) / 2f);
                        var arrowRight = arrowLeft + arrowWidth;
                        // The base line sits at half the inset height, using integer division. The
                        // tip points downward by half the arrow width.
                        var arrowTop = innerDropDownRect.Height / 2;
                        var rgfPoints = new PointF[]
                            {
                    new PointF(arrowLeft, (float)arrowTop),
                    new PointF((arrowLeft + arrowRight) / 2f, ((float)arrowTop) + ((arrowRight - arrowLeft) / 2f)),
                    new PointF(arrowRight, (float)arrowTop)
                            };
                        e.Graphics.FillPolygon(brush, rgfPoints);
                    }
                }
                // Restores the state saved before any half was painted.
                e.Graphics.Restore(graphicsState);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Fills rect with the scheme's pressed split-button color and always returns true.
        /// Colorful reads SplitButtonBackgroundPressed when a color table exists.
        /// </summary>
        private bool PaintSplitButtonBackgroundPressed(Graphics g, Rectangle rect)
        {
            Color color = Color.Empty;
            switch (this.ToolStipOffice2016ColorScheme)
            {
                case Office2016ColorScheme.Black:
                    color = ColorTranslator.FromHtml("#b2b2b2");
                    break;
                case Office2016ColorScheme.DarkGray:
                    color = ColorTranslator.FromHtml("#808080");
                    break;
                case Office2016ColorScheme.White:
                    color = ColorTranslator.FromHtml("#92c0e0");
                    break;
                case Office2016ColorScheme.Colorful:
                    color = Office2016ColorTable != null ? Office2016ColorTable.SplitButtonBackgroundPressed: ColorTranslator.FromHtml("#d2d2d2");
                    break;
            }

            using (Brush brush = new SolidBrush(color))
            {
                g.FillRectangle(brush, rect);
                
            }

            return true;
        }

        /// <summary>
        /// Fills rect with the selected split-button color and always returns true. The table's
        /// ButtonBackgroundSelected is set first, but each of the four listed schemes overwrites
        /// it, so it survives only for a scheme outside the switch.
        /// </summary>
        private bool PaintSplitButtonBackgroundSelected(Graphics g, Rectangle rect)
        {
            Color color = Color.Empty;
            if(Office2016ColorTable!=null && Office2016ColorTable.ButtonBackgroundSelected != Color.Empty)
            {
                color = Office2016ColorTable.ButtonBackgroundSelected;
            }      
             switch (this.ToolStipOffice2016ColorScheme)
             {
                 case Office2016ColorScheme.Black:
                     color = ColorTranslator.FromHtml("#505050");
                     break;
                 case Office2016ColorScheme.DarkGray:
                     color = ColorTranslator.FromHtml("#969696");
                     break;
                 case Office2016ColorScheme.White:
                     color = ColorTranslator.FromHtml("#cde6f7");
                     break;
                 case Office2016ColorScheme.Colorful:
                     // For Colorful with a color table: the table's ButtonBackgroundHovered is
                     // used when it differs from the fallback color, and
                     // SplitButtonBackgroundSelected is used otherwise. With no table, the
                     // fallback is used.
                     color = Office2016ColorTable == null ? ColorTranslator.FromHtml("#c5c5c5") : Office2016ColorTable.ButtonBackgroundHovered != ColorTranslator.FromHtml("#c5c5c5")? Office2016ColorTable.ButtonBackgroundHovered:Office2016ColorTable.SplitButtonBackgroundSelected;
                     break;
             }

            // Both gradient stops use the same color, so the fill is uniform.
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, color, color, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, rect);
            }

            return true;
        }
        /// <summary>
        /// Paints an overflow button and returns true when it drew. A zero-size or fully inset
        /// item, or a null strip, draws nothing and returns false.
        /// </summary>
        private bool PaintOverflowButtonBackground(ToolStripItemRenderEventArgs e)
        {
            bool flag = false;
            // The ribbon quick-items overflow button first gets the normal button background. The
            // selected image, requested for the item rectangle grown by one pixel on each side, is
            // then drawn over it.
            if (e.Item is RibbonControlAdvHeader.QuickItemsOverflowButton)
            {
                Rectangle rect = new Rectangle(Point.Empty, e.Item.Size);
                if (rect.Width > 0 && rect.Height > 0 && e.ToolStrip != null)
                {
                    PaintButtonBackground(e);
                    Image toolstripItemImageSelected = GetToolstripItemImageSelected(Rectangle.Inflate(rect, 1,1));
                    // Centering uses the image's logical size, while the bitmap drawn is scaled to
                    // device units. Above 96 dpi the scaled image therefore reaches further right
                    // and down than the centered position implies.
                    var x = rect.X + (rect.Width - toolstripItemImageSelected.Size.Width) / 2;
                    var y = rect.Y + (rect.Height - toolstripItemImageSelected.Size.Height) / 2;
                    // The DPI-scaled copy is a temporary bitmap disposed right after drawing.
                    using (var scaledImage = new Bitmap(toolstripItemImageSelected, new Size((int)DpiAware.LogicalToDeviceUnits((float)toolstripItemImageSelected.Width), (int)DpiAware.LogicalToDeviceUnits((float)toolstripItemImageSelected.Height))))
                    {
                        e.Graphics.DrawImage(scaledImage, x, y);
                    }
                   flag = true;
                }
            }
            else
            {
                ToolStripOverflowButton toolStripOverflowButton = e.Item as ToolStripOverflowButton;
                Rectangle rect = new Rectangle(Point.Empty, e.Item.Size);
                // The fill area is inset 3 pixels horizontally and 1 vertically, so a 16x25 item
                // fills a 10x23 rectangle at (3, 1).
                rect.Inflate(-3, -1);
                if (rect.Width > 0 && rect.Height > 0)
                {
                    ToolStrip toolStrip = e.ToolStrip;
                    if (toolStrip != null)
                    {
                        // A background fill is painted only when the strip sits directly in a
                        // RibbonPanel and the item is a ToolStripOverflowButton. The arrow below
                        // is drawn for any non-null strip.
                        RibbonPanel parent = toolStrip.Parent as RibbonPanel;
                        if (parent != null)
                        {
                            if (toolStripOverflowButton != null)
                            {
                                // Selected is tested before Pressed, so a button that is both gets
                                // the lighter alpha-120 tint of menuColor rather than the
                                // alpha-200 one.
                                if (toolStripOverflowButton.Selected)
                                {
                                    using (Brush brush = new SolidBrush(Color.FromArgb(120, menuColor)))
                                    {
                                        e.Graphics.FillRectangle(brush, rect);
                                    }
                                }
                                else if (toolStripOverflowButton.Pressed)
                                {
                                    using (Brush brush = new SolidBrush(Color.FromArgb(200, menuColor)))
                                    {
                                        e.Graphics.FillRectangle(brush, rect);
                                    }
                                }

                                else
                                {
                                    // In the idle state the fill color depends on the scheme. The
                                    // White scheme uses a semi-transparent white so the panel
                                    // shows through.
                                    Brush brush = new SolidBrush(Color.White);
                                    if (ToolStipOffice2016ColorScheme == Office2016ColorScheme.DarkGray)
                                    {
                                        using (Brush brush1 = new SolidBrush(ColorTranslator.FromHtml("#F0F0F0")))
                                        {
                                            brush = brush1;
                                            e.Graphics.FillRectangle(brush, rect);

                                        }
                                    }
                                    else if (ToolStipOffice2016ColorScheme == Office2016ColorScheme.Black)
                                    {
                                        using (Brush brush1 = new SolidBrush(ColorTranslator.FromHtml("#828080")))
                                        {
                                            brush = brush1;
                                            e.Graphics.FillRectangle(brush, rect);

                                        }
                                    }
                                    else if (ToolStipOffice2016ColorScheme == Office2016ColorScheme.Colorful)
                                    {
                                        using (Brush brush1 = new SolidBrush(ColorTranslator.FromHtml("#F8F8F8")))
                                        {
                                            brush = brush1;
                                            e.Graphics.FillRectangle(brush, rect);

                                        }
                                    }
                                    else if (ToolStipOffice2016ColorScheme == Office2016ColorScheme.White)
                                    {
                                        using (Brush brush1 = new SolidBrush(Color.FromArgb(150, Color.White)))
                                        {
                                            brush = brush1;
                                            e.Graphics.FillRectangle(brush, rect);

                                        }
                                    }
                                    brush.Dispose();
                                }
                            }
                        }
                        // quick access toolbar drop down
                        Image image = toolStrip.Dock == DockStyle.Left || toolStrip.Dock == DockStyle.Right? ArrowRightImage : ArrowDownImage;
                        var x = rect.X + (rect.Width - image.Size.Width) / 2;
                        var y = rect.Y + (rect.Height - image.Size.Height) / 2;
                        e.Graphics.DrawImage(image, x, y);
                        flag = true;
                    }
                }
            }
            return flag;
        }

    }
}

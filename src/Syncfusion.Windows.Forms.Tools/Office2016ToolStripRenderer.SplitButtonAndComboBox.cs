/*
 * Paints Office 2016 style visuals for tool strip items. For a ToolStripSplitButtonEx it draws the
 * background, the highlight or pressed fills, the border and divider, the image, the text and the
 * drop-down arrow, in that order, on a saved and then restored Graphics state. Drop-down menu
 * items get a selected-state bitmap, while top-level menu items are reported as not handled. The
 * nested ComboBoxRenderer intercepts native combobox messages and repaints the background, border,
 * selected item and drop-down button through a buffered graphics on WM_PAINT. It requests repaints
 * on hover changes and supplies a cached brush for the edit colour. The split-button painter
 * shares the isDropDownPressed and itemImage fields with the rest of the renderer, so paint calls
 * must not overlap.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Tools.Win32API;
using System.Runtime.InteropServices;
namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the Office2016 toolstrip renderer
    /// </summary>
    public partial class Office2016ToolStripRenderer : ToolStripProfessionalRenderer
    {      
        #region Split Button

        /// <summary>
        /// Paints the ToolStripSplitButtonEx background.
        /// </summary>
        /// <param name="e">An <see cref="ToolStripItemRenderEventArgs"/> that contains the event data.</param>
        internal bool PaintSplitButtonExBackground(ToolStripItemRenderEventArgs e)
        {
            // Returns true only when the item is a ToolStripSplitButtonEx and has been fully
            // painted, so a false result means nothing was drawn.
            bool bReturn = false;
            bool isToolBar = false;
            // A strip that is missing or not hosted in a Form counts as a toolbar. Its hover
            // highlight is then drawn without checking whether the top-level window has focus.
            if (e.ToolStrip == null || !(e.ToolStrip.TopLevelControl is Form))
                isToolBar = true;

            // The cast gives null for any other item type, and the whole method is then skipped.
            ToolStripSplitButtonEx splitButton = e.Item as ToolStripSplitButtonEx;

            if (splitButton != null)
            {
                Rectangle dropDownRect = Rectangle.Empty;
                Rectangle textRect = Rectangle.Empty;

                // Figure out what we are painting.
                if (splitButton.RightToLeft == RightToLeft.Yes)
                {
                    // In right-to-left mode the drop-down part sits at the origin and the text
                    // part starts at its right edge. For example, ButtonBounds.Width 20 and
                    // Bounds.Height 24 give dropDownRect (0,0,20,22) and a textRect starting at
                    // X=20.
                    dropDownRect = new Rectangle(Point.Empty, new Size(splitButton.ButtonBounds.Width, splitButton.Bounds.Height - 2));
                    textRect = new Rectangle(new Point(dropDownRect.Right, dropDownRect.Top), new Size(splitButton.ImageBounds.Width, splitButton.ImageBounds.Height - 2));

                }
                else if (splitButton.TextDirection == ToolStripTextDirection.Vertical90 ||
                 splitButton.TextDirection == ToolStripTextDirection.Vertical270)
                {

                    // With vertical text and a stacked or overlaid layout, both parts start at the
                    // origin and span the full width, so the two rectangles overlap.
                    if (splitButton.TextImageRelation == TextImageRelation.TextAboveImage ||
                        splitButton.TextImageRelation == TextImageRelation.ImageAboveText ||
                        splitButton.TextImageRelation ==TextImageRelation.Overlay)
                    {
                        textRect = new Rectangle(Point.Empty, new Size(splitButton.Width, splitButton.ImageBounds.Height - 2));
                        dropDownRect = new Rectangle(Point.Empty,
                            new Size(splitButton.Width, splitButton.ButtonBounds.Height - 2));
                    }
                    else
                    {
                        // With vertical text beside the image, the drop-down part starts at the
                        // right edge of the text part.
                        textRect = new Rectangle(Point.Empty, new Size(splitButton.ImageBounds.Width, splitButton.ImageBounds.Height - 2));
                        dropDownRect = new Rectangle(new Point(textRect.Right, textRect.Top),
                            new Size(splitButton.ButtonBounds.Width, splitButton.Bounds.Height - 2));
                    }

                }
                else if (splitButton.TextImageRelation == TextImageRelation.TextAboveImage ||
                    splitButton.TextImageRelation == TextImageRelation.ImageAboveText)
                {
                    // In the horizontal stacked layouts the text part is on top and the drop-down
                    // part fills the rest below it. For example, an ImageBounds height of 34 gives
                    // a textRect height of 32 and a dropDownRect starting at Y=32 with height
                    // ButtonBounds.Height - 32.
                    textRect = new Rectangle(Point.Empty, new Size(splitButton.ImageBounds.Width, splitButton.ImageBounds.Height - 2));
                    dropDownRect = new Rectangle(new Point(0, textRect.Bottom), new Size(splitButton.Width, splitButton.ButtonBounds.Height - textRect.Height));
                }
                else
                {
                    // In the default side-by-side layout the text part is the full width minus the
                    // layout's drop-down rectangle, and the drop-down part is that rectangle
                    // unchanged.
                    textRect = new Rectangle(Point.Empty, new Size(splitButton.Width - splitButton.InternalLayout.DropDownButtonRectangle.Width, splitButton.ImageBounds.Height - 2));
                    dropDownRect = splitButton.InternalLayout.DropDownButtonRectangle;
                }

                // Pressing either half counts as pressed. Selected is true only when not pressed,
                // so the pressed and selected border branches below never both run.
                bool buttonPressed = splitButton.ButtonState == ToolStripSplitButtonEx.SplitButtonState.ButtonPressed ||
                splitButton.ButtonState == ToolStripSplitButtonEx.SplitButtonState.ImagePressed;
                bool buttonSelected = (!buttonPressed && (splitButton.ButtonState == ToolStripSplitButtonEx.SplitButtonState.ImageSelected ||
                    splitButton.ButtonState == ToolStripSplitButtonEx.SplitButtonState.ButtonSelected));

                // The outline is inset by 2 pixels, or by 1 pixel in the stacked layouts, so the
                // pen stays inside the item bounds.
                Rectangle rectBounds = new Rectangle(0, 0, splitButton.Width - 2, splitButton.Height - 2);

                //Save graphics.
                GraphicsState state = e.Graphics.Save();

                //Draw items rectangle
                if (splitButton.TextImageRelation == TextImageRelation.TextAboveImage
                    || splitButton.TextImageRelation == TextImageRelation.ImageAboveText)
                {
                    rectBounds = new Rectangle(0, 0, splitButton.Width - 1, splitButton.Height - 1);
                }
                if (splitButton.TextDirection == ToolStripTextDirection.Vertical90 || splitButton.TextDirection == ToolStripTextDirection.Vertical270)
                {
                    // With rotated text the width is rebuilt from the text height, the image width
                    // and the drop-down width plus 5 pixels, because the text runs across the
                    // height.
                    rectBounds.Width = splitButton.InternalLayout.TextSize.Height + splitButton.InternalLayout.ImageRectangle.Width + splitButton.InternalLayout.DropDownButtonRectangle.Width + 5;
                }


                Color interiorColor = splitButton.BackColor;
                // A custom back colour is filled only when it differs from SystemColors.Control
                // and the item sits on a ToolStripEx.
                if (splitButton.BackColor != SystemColors.Control && splitButton.GetCurrentParent() is ToolStripEx)
                    e.Graphics.FillRectangle(new SolidBrush(splitButton.BackColor), rectBounds);

                // Shifting the text part right by 1 and narrowing it by 1 keeps its fill off the
                // left border pixel.
                textRect.X += 1;
                textRect.Width -= 1;

                if (splitButton.ButtonState == ToolStripSplitButtonEx.SplitButtonState.ImagePressed ||
                    splitButton.ButtonState == ToolStripSplitButtonEx.SplitButtonState.ButtonPressed)
                {
                    // The isDropDownPressed field carries the pressed drop-down state to the
                    // border colour choice below, which clears it.
                    if (splitButton.ButtonState == ToolStripSplitButtonEx.SplitButtonState.ButtonPressed)
                        isDropDownPressed = true;
                    PaintSplitButtonBackgroundPressed(e.Graphics, textRect);
                }
                else if (splitButton.ButtonState == ToolStripSplitButtonEx.SplitButtonState.ImageSelected)
                {
                    if (isToolBar || e.ToolStrip.TopLevelControl.ContainsFocus)
                        //This prevents button will rendered incorrectly when another window is in focus.
                        PaintSplitButtonBackgroundSelected(e.Graphics, textRect);
                }

                // Paint [possible] drophighlight
                if (splitButton.ButtonState == ToolStripSplitButtonEx.SplitButtonState.ButtonPressed)
                {
                    // The drop-down fill moves one pixel left so that it meets the text part
                    // without a gap.
                    dropDownRect.X -= 1;
                    PaintSplitButtonBackgroundPressed(e.Graphics, dropDownRect);
                }
                else if (splitButton.ButtonState == ToolStripSplitButtonEx.SplitButtonState.ButtonSelected)
                {
                    if (isToolBar || e.ToolStrip.TopLevelControl.ContainsFocus)
                        //This prevents button will rendered incorrectly when another window is in focus.
                        PaintSplitButtonBackgroundSelected(e.Graphics, dropDownRect);
                }

                Color color = Color.Empty;
                // The border colour is the colour table's split-button selected colour when the
                // drop-down is pressed. Otherwise it is the hover colour, unless that equals the
                // fixed value tested here. Without a usable colour table it falls back to a
                // lightened fixed colour or a lightened menuColor.
                if (Office2016ColorTable != null && Office2016ColorTable.SplitButtonBackgroundSelected != Color.Empty)
                {
                    if (isDropDownPressed)
                    {
                        color = Office2016ColorTable.SplitButtonBackgroundSelected;
                        isDropDownPressed = false;
                    }
                    else
                    {
                        color = Office2016ColorTable.ButtonBackgroundHovered != ColorTranslator.FromHtml("#c5c5c5") ? Office2016ColorTable.ButtonBackgroundHovered : Office2016ColorTable.SplitButtonBackgroundSelected;
                    }
                }
                else if (UseDefaultHighlightColor)
                {
                    color = ControlPaint.Light(ColorTranslator.FromHtml("#cde6f7"));
                }
                else
                {
                    color = ControlPaint.Light(menuColor);
                }

                // Draw separator rectangle.
                if (buttonPressed)
                {
                    // For a pressed item the outline is drawn first, then a divider: horizontal
                    // along the drop-down top in the stacked layouts, vertical at its left edge
                    // otherwise.
                    using (Pen pen = new Pen(color))
                    {
                        e.Graphics.DrawRectangle(pen, rectBounds);

                        if (splitButton.TextImageRelation == TextImageRelation.TextAboveImage ||
                            splitButton.TextImageRelation == TextImageRelation.ImageAboveText)
                        {
                            //Draw line
                            e.Graphics.DrawLine(pen, dropDownRect.Location,
                                new Point(dropDownRect.Right, dropDownRect.Top));
                        }
                        else
                        {
                            //Draw line
                            rectBounds.X += 1;
                            rectBounds.Width -= 1;
                            e.Graphics.DrawLine(pen, dropDownRect.Location,
                                new Point(dropDownRect.Left, dropDownRect.Bottom));
                        }
                    }
                }
                else if (buttonSelected)
                {
                    // For a hovered item the outline and a divider one pixel inside the
                    // drop-down's left edge are drawn, and then rectBounds is shifted right and
                    // narrowed by one in side-by-side layouts.
                    using (Pen pen = new Pen(color))
                    {
                        e.Graphics.DrawRectangle(pen, rectBounds);

                        if (splitButton.TextImageRelation == TextImageRelation.TextAboveImage ||
                            splitButton.TextImageRelation == TextImageRelation.ImageAboveText)
                        {
                            //Draw line
                            e.Graphics.DrawLine(pen, dropDownRect.Location, new Point(dropDownRect.Right, dropDownRect.Top));
                        }
                        else
                        {
                            //Draw line
                            e.Graphics.DrawLine(pen, new Point(dropDownRect.Left + 1, dropDownRect.Top), new Point(dropDownRect.Left + 1, dropDownRect.Bottom));
                            rectBounds.X += 1;
                            rectBounds.Width -= 1;
                        }
                    }
                    // A second pass draws the outline again with the adjusted rectBounds, plus a
                    // divider exactly on the drop-down's left edge.
                    using (Pen pen = new Pen(color))
                    {
                        e.Graphics.DrawRectangle(pen, rectBounds);
                        if (splitButton.TextImageRelation == TextImageRelation.TextAboveImage ||
                            splitButton.TextImageRelation == TextImageRelation.ImageAboveText)
                        {
                            //Draw line
                            e.Graphics.DrawLine(pen, dropDownRect.Location,
                                new Point(dropDownRect.Right, dropDownRect.Top));
                        }
                        else
                        {
                            //Draw line
                            rectBounds.X += 1;
                            rectBounds.Width -= 1;
                            e.Graphics.DrawLine(pen, dropDownRect.Location,
                                new Point(dropDownRect.Left, dropDownRect.Bottom));
                        }
                    }
                }

                // The image defaults to the item's own Image. The text position always comes from
                // the layout's TextRectangle, which later steps adjust.
                Image image = splitButton.Image;
                Rectangle textRectangle = splitButton.InternalLayout.TextRectangle;
                if ((splitButton.DisplayStyle & ToolStripItemDisplayStyle.Image) == ToolStripItemDisplayStyle.Image
                    && image != null)
                {
                    bool disposeImage = false;
                    bool isRibbonImage = false;
                    // In a Simplified ribbon layout the ToolStripEx's small-image map is checked
                    // first and then its medium-image map. A hit is written into the shared
                    // itemImage field.
                    if (e.ToolStrip.Parent is RibbonPanel && (e.ToolStrip.Parent as RibbonPanel).LayoutMode == RibbonLayoutMode.Simplified && e.Item.GetCurrentParent() is ToolStripEx)
                    {  
                        if ((e.Item.GetCurrentParent() as ToolStripEx).SmallItemImage.TryGetValue(e.Item, out itemImage) ||
                            (e.Item.GetCurrentParent() as ToolStripEx).MediumItemImage.TryGetValue(e.Item, out itemImage))
                        {
                            image = itemImage;
                            isRibbonImage = true;
                        }
                    }
                    // The overflow drop-down's image map is consulted only when no ribbon image
                    // was found.
                    if(!isRibbonImage && e.Item.Owner is SimplifiedOverflowDropDown && (e.Item.Owner as SimplifiedOverflowDropDown).ItemImage.TryGetValue(e.Item, out itemImage))
                    {
                        
                        image = itemImage;
                    }
                    // A disabled item draws a newly created disabled copy. disposeImage is set
                    // only here, so only that copy is disposed and the item's own images are kept.
                    if (!splitButton.Enabled)
                    {
                        image = ToolStripRenderer.CreateDisabledImage(image);
                        disposeImage = true;
                    }

                    e.Graphics.DrawImage(image, splitButton.InternalLayout.ImageRectangle);
                    if (disposeImage)
                    {
                        image.Dispose();
                    }
                }
                Color darkColor = Color.Empty;
                // darkColor is chosen per colour scheme and is used both as ribbon text colour and
                // as the arrow fill. Any other scheme leaves it Color.Empty.
                switch (ToolStipOffice2016ColorScheme)
                {
                    case Office2016ColorScheme.Black:
                        darkColor = ColorTranslator.FromHtml("#ffffff");
                        break;
                    case Office2016ColorScheme.DarkGray:
                        darkColor = ColorTranslator.FromHtml("#232323");
                        break;
                    case Office2016ColorScheme.White:
                        darkColor = ColorTranslator.FromHtml("#3a3a3a");
                        break;
                    case Office2016ColorScheme.Colorful:
                        darkColor = ColorTranslator.FromHtml("#3a3a3a");
                        break;
                    default:
                        break;
                }
                Color toolstripTextColor = Color.Empty;
                // Ribbon and overflow items use GrayText when disabled and darkColor otherwise,
                // with the Colorful scheme taking its colours from the colour table instead. Items
                // on any other ToolStripEx ask the strip for the colour, and all remaining cases
                // keep Color.Empty.
                if (e.ToolStrip.Parent is RibbonPanel || e.Item.Owner is SimplifiedOverflowDropDown)
                {
                    toolstripTextColor = !splitButton.Enabled ? SystemColors.GrayText : darkColor;
                    if (ToolStipOffice2016ColorScheme == Office2016ColorScheme.Colorful)
                        toolstripTextColor = !splitButton.Enabled ? office2016ColorTable.ToolStripItemDisabledForeColor : Office2016ColorTable.ToolStripItemForeColor;
                }
                else if (e.ToolStrip is ToolStripEx)
                    toolstripTextColor = (e.ToolStrip as ToolStripEx).GetItemForeColor(splitButton);

                StringFormat format = new StringFormat();

                // Draw the text
                if ((splitButton.DisplayStyle & ToolStripItemDisplayStyle.Text) == ToolStripItemDisplayStyle.Text)
                {
                    // Vertical90 relies on the DirectionVertical string format. Vertical270
                    // instead rotates the graphics, because that flag only gives the 90-degree
                    // direction.
                    if (splitButton.TextDirection == ToolStripTextDirection.Vertical90)
                    {
                        format.FormatFlags = StringFormatFlags.DirectionVertical;
                        e.Graphics.DrawString(splitButton.Text, splitButton.Font,
                            new SolidBrush(toolstripTextColor), textRectangle, format);
                    }
                    else if (splitButton.TextDirection == ToolStripTextDirection.Vertical270)
                    {
                        GraphicsState textState = e.Graphics.Save();
                        // Moving the origin to the text X and the bottom of the button, then
                        // rotating by 270, makes the text run bottom to top. textRectangle is then
                        // read in rotated coordinates.
                        e.Graphics.TranslateTransform(textRectangle.X, splitButton.Height);
                        e.Graphics.RotateTransform(270);
                        e.Graphics.DrawString(splitButton.Text, splitButton.Font, new SolidBrush(toolstripTextColor), textRectangle, format);
                        // Restoring the state saved before the translation removes only the
                        // transforms added above. The Restore call at the end restores the saved
                        // state.
                        e.Graphics.Restore(textState);
                    }
                    else
                    {
                        int textExtension = 0;
                        // textExtension is 4 logical units converted to device pixels for the
                        // current DPI.
                        textExtension = (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(4);
                        // Above 96 DPI, image-before-text items shift their text right by that
                        // extension to keep clear of the scaled image.
                        if (Syncfusion.Windows.Forms.DpiAware.GetCurrentDpi() > 96 && splitButton.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText
                            && splitButton.TextImageRelation == TextImageRelation.ImageBeforeText)
                        {
                            textRectangle.X = textRectangle.X + textExtension;
                        }
                        // Text containing a newline is lifted by 3 pixels so that both lines fit.
                        if (splitButton.Text.Contains("\n"))
                        {
                            textRectangle.Y = textRectangle.Y - 3;
                        }
                        if (e.Item.Owner is SimplifiedOverflowDropDown)
                        {
                            if (e.Item.RightToLeft == RightToLeft.No)
                            {
                                textRectangle.X = textRectangle.X + 5;

                            }
                            else
                            {
                                // In right-to-left overflow menus the text ends just left of the
                                // image. For example, image X 100, measured width 40 and extension
                                // 4 give X = 100 - 40 - 4 + 1 = 57.
                                Size textSize = TextRenderer.MeasureText(e.Graphics, splitButton.Text, splitButton.Font);
                                textRectangle.X = splitButton.InternalLayout.ImageRectangle.X - textSize.Width - textExtension+1;
                            }
                        }

                        TextRenderer.DrawText(e.Graphics, splitButton.Text, splitButton.Font, textRectangle, toolstripTextColor, TextFormatFlags.Default);

                    }
                }
                Rectangle DropDownRect = Rectangle.Empty;
                // Above 96 DPI, image-only and stacked items centre the arrow on the drop-down
                // rectangle computed above. All other items use the layout's drop-down rectangle.
                if (Syncfusion.Windows.Forms.DpiAware.GetCurrentDpi() > 96
                    && ((splitButton.DisplayStyle == ToolStripItemDisplayStyle.Image) || (splitButton.TextImageRelation == TextImageRelation.ImageAboveText) || (splitButton.TextImageRelation == TextImageRelation.TextAboveImage)))
                    DropDownRect = dropDownRect;
                else
                    DropDownRect = splitButton.InternalLayout.DropDownButtonRectangle;
                // Overflow menu items draw a bitmap arrow, vertically centred and scaled for DPI.
                // The right arrow sits near the right edge, and in right-to-left mode the left
                // arrow sits near the left edge.
                if (splitButton.Owner is SimplifiedOverflowDropDown)
                {
                    if (splitButton.RightToLeft == RightToLeft.No)
                        e.Graphics.DrawImage(OverflowItemRightArrow, splitButton.Bounds.Width - OVERFLOW_ITEM_ARROWMARGIN + OverflowItemRightArrow.Width / 2, splitButton.Bounds.Height / 2 - OverflowItemRightArrow.Height / 2, (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(OverflowItemRightArrow.Width), (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(OverflowItemRightArrow.Height));
                    else
                        e.Graphics.DrawImage(OverflowItemLeftArrow, 7 - OverflowItemLeftArrow.Width / 2, splitButton.Bounds.Height / 2 - OverflowItemLeftArrow.Height / 2, (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(OverflowItemLeftArrow.Width), (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(OverflowItemLeftArrow.Height));

                }
                else
                {
                    using (Brush brush = new SolidBrush(darkColor))
                    {
                        // The arrow is a filled triangle. Its top edge lies arrowWidht above the
                        // centre and spans plus or minus arrow_halfwidth, with the apex
                        // arrowHeight below the centre. At 168 DPI or more the half-width uses 2.5
                        // logical units.
                        int arrowHeight = (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(2);
                        int arrowWidht = (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(1);
                        int arrow_halfwidth = (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(3);
                        if ((Syncfusion.Windows.Forms.DpiAware.GetCurrentDpi() >= 168))
                            arrow_halfwidth = (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(2.5f);
                        Point start = new Point(DropDownRect.Left + DropDownRect.Width / 2, DropDownRect.Top + DropDownRect.Height / 2);
                        // Stacked items that show text place the arrow halfway between the text
                        // bottom and the button bottom. For example, text Y 30, text height 15 and
                        // Bounds.Bottom 65 give 45 + (65 - 45) / 2 = 55.
                        if (splitButton.TextImageRelation == TextImageRelation.ImageAboveText || (splitButton.TextImageRelation == TextImageRelation.TextAboveImage))
                        {
                            if (splitButton.DisplayStyle != ToolStripItemDisplayStyle.Image)
                            {
                                start.Y = textRectangle.Y + TextRenderer.MeasureText(splitButton.Text, splitButton.Font).Height + ((splitButton.Bounds.Bottom - (textRectangle.Y + TextRenderer.MeasureText(splitButton.Text, splitButton.Font).Height)) / 2);
                            }
                        }
                        Point[] arrowPoints = {  new Point(start.X - arrow_halfwidth, start.Y - arrowWidht),
                                                     new Point(start.X + arrow_halfwidth, start.Y - arrowWidht),
                                                     new Point(start.X, start.Y + arrowHeight) };

                        e.Graphics.FillPolygon(brush, arrowPoints);
                    }
                }

                // Restore graphics.
                e.Graphics.Restore(state);
                // Reached only after the Graphics state has been restored.
                bReturn = true;
            }

            isToolBar = false;
            return bReturn;
        }
        #endregion
        #region MenuItems
        /// <summary>
        /// Paints ToolStrip menu items.
        /// </summary>
        private bool PaintMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            // Items on a drop-down go to the drop-down painter. Top-level items go to
            // PaintToolStripMenuItemBackground, which reports them as not handled.
            bool isHandled = false;
            if (e.Item.IsOnDropDown)
                isHandled = PaintDropDownMenuItemBackground(e);
            else
                isHandled = PaintToolStripMenuItemBackground(e);
            return isHandled;
        }
        /// <summary>
        /// Paints ToolStrip menu item background.
        /// </summary>
        private bool PaintToolStripMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            // Always returns false, so top-level menu items get no custom background here.
            return false;
        }
        /// <summary>
        /// Paints ToolStrip dropdown menu item background.
        /// </summary>
        /// <param name="e"><see cref="ToolStripItemRenderEventArgs"/> that contains the event data</param>
        private bool PaintDropDownMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            bool isHandled = false;
            ToolStripMenuItem item = e.Item as ToolStripMenuItem;
            // Because && binds tighter than ||, a pressed item is painted even when it is
            // disabled, while a selected item must also be enabled.
            if (item != null && (item.Enabled && item.Selected || item.Pressed))
            {
                // The selected-state bitmap is requested at the item's full size and drawn at its
                // origin.
                Image bitmap = GetToolstripDropdownItemImageSelected(new Rectangle(Point.Empty, item.Size));
                e.Graphics.DrawImage(bitmap, Point.Empty);
                isHandled = true;
            }
            return isHandled;
        }
        #endregion

        #region ComboBoxRenderer
        /// <summary>
        /// Represents the class which contains the methods to paint the comboboxes inside the ToolStrip.
        /// </summary>
        private partial class ComboBoxRenderer : INativeMessageFilter
        {
            #region Constants
            /// <summary>
            /// The three STATE_SYSTEM values are accessibility state flags. STATE_SYSTEM_INVISIBLE
            /// is compared with the button state returned by GetComboBoxInfo to decide whether the
            /// button is drawn.
            /// </summary>
            private const int STATE_SYSTEM_INVISIBLE = 0x00008000;
            private const int STATE_SYSTEM_SELECTED = 0x00000002;
            private const int STATE_SYSTEM_PRESSED = 0x00000008;
            private const int ARROW_WIDTH = 5;
            private const int ARROW_HEIGHT = 3;
            private const int ARROW_PADDING = 4;
            /// <summary>
            /// BUTTON_WIDTH is the widest drop-down button that DrawButton keeps; wider native
            /// buttons are narrowed to it.
            /// </summary>
            private const int BUTTON_WIDTH = 13;
            #endregion

            #region Private Data Members
            /// <summary>
            /// The weak reference keeps the message filter from holding the renderer alive. Every
            /// use casts Target and skips the work when the renderer is gone.
            /// </summary>
            private WeakReference m_parentRenderer;
            /// <summary>
            /// Handle of the combobox last seen under the mouse, so that a move triggers only one
            /// repaint per entry.
            /// </summary>
            private IntPtr m_hHoverWindow;
            /// <summary>
            /// GDI brush created on the first WM_CTLCOLOREDIT that qualifies and reused for every
            /// later one.
            /// </summary>
            private IntPtr m_hEditBrush = IntPtr.Zero;
            private Color menuColor = Color.Blue;
            #endregion

            #region Constructor
            /// <summary>
            /// Intializes a new instance of the <see cref="ComboBoxRenderer"/> class.
            /// </summary>
            /// <param name="parentRenderer">The renderer that owns this combobox renderer.</param>
            public ComboBoxRenderer(Office2016ToolStripRenderer parentRenderer)
            {
                this.m_parentRenderer = new WeakReference(parentRenderer);
            }
            #endregion

            #region Message Processing
            /// <summary>
            /// Processes the message.
            /// </summary>
            bool INativeMessageFilter.ProcessMessage(ref Message m)
            {
                // Colour messages and WM_PAINT can be consumed. Mouse messages only request
                // repaints and always return false, as do all other messages.
                switch ((Win32API.Msg)m.Msg)
                {
                    case Msg.WM_CTLCOLOREDIT:
                    case Msg.WM_CTLCOLORSTATIC:
                        return OnCtlColorEdit(ref m);
                    case Msg.WM_PAINT:
                        return OnPaint(ref m);
                    case Msg.WM_MOUSEMOVE:
                        return OnMouseMove(ref m);
                    case Msg.WM_MOUSELEAVE:
                        return OnMouseLeave(ref m);
                }
                return false;
            }
            /// <summary>
            /// Handles the mousemove over the combobox.
            /// </summary>
            private bool OnMouseMove(ref Message m)
            {
                // Invalidating the combobox and its children when the mouse moves onto a new
                // window makes the next WM_PAINT draw the hover border.
                if (this.m_hHoverWindow != m.HWnd)
                {
                    WindowsAPI.RedrawWindow(m.HWnd, IntPtr.Zero, IntPtr.Zero, RedrawWindowFlags.Invalidate | RedrawWindowFlags.AllChildren);
                    this.m_hHoverWindow = m.HWnd;
                }
                return false;
            }
            /// <summary>
            /// Handles the mouseleave from the combobox.
            /// </summary>
            private bool OnMouseLeave(ref Message m)
            {
                // Clearing the hover handle means the next mouse move onto this combobox triggers
                // a repaint again.
                WindowsAPI.RedrawWindow(m.HWnd, IntPtr.Zero, IntPtr.Zero, RedrawWindowFlags.Invalidate | RedrawWindowFlags.AllChildren);
                this.m_hHoverWindow = IntPtr.Zero;
                return false;
            }
            /// <summary>
            /// Handles teh CtlColorEdit message to set the combobox editor color and other properties.
            /// </summary>
            private bool OnCtlColorEdit(ref Message m)
            {
                // Only a combobox that is not highlighted, outside high contrast mode, and owned
                // by a renderer whose ColorTable is an Office2010ColorTable gets a transparent
                // text background and the cached white brush as the message result.
                ComboBox cb = Control.FromHandle(m.HWnd) as ComboBox;
                if (!GetIsHighlighted(cb) && !SystemInformation.HighContrast)
                {
                    Office2016ToolStripRenderer parentRenderer = this.m_parentRenderer.Target as Office2016ToolStripRenderer;
                    if (parentRenderer != null && parentRenderer.ColorTable is Office2010ColorTable)
                    {
                        WindowsAPI.SetBkMode(m.WParam, BackgroundMode.TRANSPARENT);
                        Color color = Color.White;
                        if (this.m_hEditBrush == IntPtr.Zero)
                            this.m_hEditBrush = WindowsAPI.CreateSolidBrush(Convert.ToUInt32(color.R | ((uint)color.G) << 8 | ((uint)color.B) << 16));
                        m.Result = this.m_hEditBrush;
                        return true;
                    }
                }
                return false;
            }
            /// <summary>
            /// Handles the paint message for the combobox to draw the backround color and border.
            /// </summary>
            private bool OnPaint(ref Message m)
            {
                bool isHandled = false;
                // PAINTINFO bundles the combobox, its native COMBOBOXINFO and the target Graphics,
                // and is passed by reference to each drawing helper.
                PAINTINFO pi = new PAINTINFO();
                pi.cb = Control.FromHandle(m.HWnd) as ComboBox;
                if (pi.cb != null)
                {
                    // GetComboBoxInfo requires cbSize to be set to the structure size before the
                    // call.
                    pi.cbi.cbSize = (uint)Marshal.SizeOf(pi.cbi);
                    if (WindowsAPI.GetComboBoxInfo(m.HWnd, ref pi.cbi))
                    {
                        PAINTSTRUCT ps = new PAINTSTRUCT();
                        // BeginPaint validates the update region, and the matching EndPaint below
                        // runs whenever BeginPaint was called. The message counts as handled once
                        // GetComboBoxInfo succeeds, even if the client area is empty.
                        IntPtr hdc = WindowsAPI.BeginPaint(m.HWnd, ref ps);
                        if (hdc != IntPtr.Zero)
                        {
                            Rectangle rcClient = pi.cb.ClientRectangle;
                            if (rcClient.Width > 0 && rcClient.Height > 0)
                            {
                                // Drawing goes into an off-screen buffer in order: background, the
                                // selected item for DropDownList only, then the button unless it
                                // is invisible. Render copies the buffer to the window DC in one
                                // step.
                                using (BufferedGraphics bg = BufferedGraphicsManager.Current.Allocate(hdc, rcClient))
                                {
                                    pi.graphics = bg.Graphics;
                                    DrawBackground(ref pi, ref rcClient);
                                    if (pi.cb.DropDownStyle == ComboBoxStyle.DropDownList)
                                        DrawItem(ref pi);
                                    if (pi.cbi.stateButton != STATE_SYSTEM_INVISIBLE)
                                        DrawButton(ref pi);
                                    bg.Render();
                                }
                            }
                        }
                        WindowsAPI.EndPaint(m.HWnd, ref ps);
                        isHandled = true;
                    }
                }
                return isHandled;
            }
            #endregion

            #region Drawing Methods
            /// <summary>
            /// Draws the background for the combobox. 
            /// </summary>
            /// <param name="pi"><see cref="PAINTINFO"/> structure which contains the information about the combobox.</param>
            /// <param name="rcClient">Client rectangle of the combobox.</param>
            private void DrawBackground(ref PAINTINFO pi, ref Rectangle rcClient)
            {
                // BackgroundColor is the default fill. The Black, Colorful and DarkGray schemes
                // replace it with fixed colours, and other schemes keep the default.
                Color buttonColor = BackgroundColor;


                Office2016ToolStripRenderer parentRenderer = this.m_parentRenderer.Target as Office2016ToolStripRenderer;
                if (parentRenderer != null)
                {
                    Office2016ColorScheme colorScheme = parentRenderer.toolStipOffice2016ColorScheme;
                    if (colorScheme == Office2016ColorScheme.Black)
                        buttonColor = ColorTranslator.FromHtml("#444444");
                    else if (colorScheme == Office2016ColorScheme.Colorful)
                        buttonColor = ColorTranslator.FromHtml("#ffffff");
                    else if (colorScheme == Office2016ColorScheme.DarkGray)
                        buttonColor = ColorTranslator.FromHtml("#d4d4d4");

                    using (Brush backBrush = new SolidBrush(buttonColor))
                        pi.graphics.FillRectangle(backBrush, rcClient);

                    Office2016ColorTable colorTable = parentRenderer.Office2016ColorTable;
                    // High contrast mode uses a MenuHighlight border. Otherwise the scheme picks a
                    // normal border colour and a hover colour, chosen by GetIsHighlighted.
                    if (SystemInformation.HighContrast)
                    {
                        using (Pen penBorder = new Pen(SystemColors.MenuHighlight))
                            pi.graphics.DrawRectangle(penBorder, rcClient.X, rcClient.Y, rcClient.Width - 1, rcClient.Height - 1);
                    }
                    else
                    {
                        Color borderColor = Color.FromArgb(0x91, 0x91, 0x91);
                        Color highlightColor = ControlPaint.LightLight(MenuColor);
                        colorScheme = parentRenderer.toolStipOffice2016ColorScheme;
                        if (colorScheme == Office2016ColorScheme.Black)
                        {
                            borderColor = ColorTranslator.FromHtml("#4c4c4c");
                            highlightColor = ColorTranslator.FromHtml("#505050");
                        }
                        else if (colorScheme == Office2016ColorScheme.Colorful)
                        {
                            borderColor = ColorTranslator.FromHtml("#d2d2d2");
                            highlightColor = ColorTranslator.FromHtml("#c5c5c5");
                        }
                        else if (colorScheme == Office2016ColorScheme.DarkGray)
                        {
                            borderColor = ColorTranslator.FromHtml("#808080");
                            highlightColor = ColorTranslator.FromHtml("#969696");
                        }

                        if (GetIsHighlighted(pi.cb))
                        {
                            using (Pen penBorder = new Pen(highlightColor))
                                pi.graphics.DrawRectangle(penBorder, rcClient.X, rcClient.Y, rcClient.Width - 1, rcClient.Height - 1);
                        }
                        else
                        {
                            using (Pen penBorder = new Pen(borderColor))
                                pi.graphics.DrawRectangle(penBorder, rcClient.X, rcClient.Y, rcClient.Width - 1, rcClient.Height - 1);
                        }
                    }
                }
            }
            /// <summary>
            /// Draws the item inside the combobox.
            /// </summary>
            /// <param name="pi">Paint Information about the combobox.</param>
            private void DrawItem(ref PAINTINFO pi)
            {
                ComboBox cb = pi.cb;
                if (cb.SelectedItem != null)
                {
                    Graphics g = pi.graphics;
                    string text = cb.Text;
                    Rectangle rcItem = (Rectangle)pi.cbi.rcItem;
                    // The item text and fill are inset by 1 pixel so the focus rectangle drawn on
                    // rcItem stays visible around them.
                    Rectangle rc = Rectangle.Inflate(rcItem, -1, -1);
                    TextFormatFlags flags = (cb.RightToLeft == RightToLeft.Yes) ? TextFormatFlags.Right | TextFormatFlags.NoPadding : TextFormatFlags.NoPadding;
                    // A focused, closed combobox shows its text on the system highlight with a
                    // focus rectangle. In every other state it shows plain text in ForeColor.
                    if (cb.Focused && !cb.DroppedDown)
                    {
                        g.FillRectangle(SystemBrushes.Highlight, rc);
                        TextRenderer.DrawText(g, text, cb.Font, rc, SystemColors.HighlightText, flags);
                        ControlPaint.DrawFocusRectangle(g, rcItem);
                    }
                    else
                        TextRenderer.DrawText(g, text, cb.Font, rc, cb.ForeColor, flags);
                }
            }
            /// <summary>
            /// Draws the dropdown button of the combobox.
            /// </summary>
            private void DrawButton(ref PAINTINFO pi)
            {
                // A native button wider than BUTTON_WIDTH is narrowed, and in left-to-right mode
                // it moves so its right edge stays put. For example, X 80 and width 17 become X 84
                // and width 13.
                Rectangle rcButton = (Rectangle)pi.cbi.rcButton;
                if (rcButton.Width > BUTTON_WIDTH)
                {
                    if (pi.cb.RightToLeft != RightToLeft.Yes)
                        rcButton.X += (rcButton.Width - BUTTON_WIDTH);
                    rcButton.Width = BUTTON_WIDTH;
                }
                // The pressed look is tried first, then the selected look, then the normal look,
                // which draws nothing. The arrow is drawn last in every case.
                if (!DrawButtonPressed(ref pi, ref rcButton) && !DrawButtonSelected(ref pi, ref rcButton))
                    DrawButtonNormal(ref pi, ref rcButton);
                DrawArrow(ref pi, ref rcButton);
            }
            /// <summary>
            /// Paints the dropdown button when the button is pressed.
            /// </summary>
            /// <param name="pi">Paint Informaiton of the combobox.</param>
            /// <param name="rcButton">Button Rectangle of the combobox.</param>
            private bool DrawButtonPressed(ref PAINTINFO pi, ref Rectangle rcButton)
            {
                bool isButtonPressed = false;
                // Returns true whenever GetIsPressed holds, even if nothing was drawn because the
                // rectangle is empty or the renderer is gone. The selected and normal looks are
                // then skipped.
                if (GetIsPressed(pi.cb))
                {
                    if (rcButton.Width > 0 && rcButton.Height > 0)
                    {
                        Office2016ToolStripRenderer parentRenderer = this.m_parentRenderer.Target as Office2016ToolStripRenderer;
                        if (parentRenderer != null)
                        {
                            Office2010ColorTable colorTable = parentRenderer.ColorTable as Office2010ColorTable;
                            Graphics g = pi.graphics;
                            using (Brush brushSel = new SolidBrush(ControlPaint.Light(MenuColor)))
                                g.FillRectangle(brushSel, rcButton);
                            using (Pen penBorder = new Pen(colorTable.ComboBoxBorderColor))
                                g.DrawRectangle(penBorder, rcButton.X, rcButton.Y, rcButton.Width - 1, rcButton.Height - 1);
                        }
                    }
                    isButtonPressed = true;
                }
                return isButtonPressed;
            }
            /// <summary>
            /// Paints the dropdown button when the button is selected or hovered.
            /// </summary>
            /// <param name="pi"><see cref="PAINTINFO"/> structure which contains the combobox information.</param>
            /// <param name="rcButton">Dropdown button rectangle.</param>
            private bool DrawButtonSelected(ref PAINTINFO pi, ref Rectangle rcButton)
            {
                bool isButtonSelected = false;
                if (GetIsSelected(pi.cb))
                {
                    // Outside a Form the selected look is always painted. Inside a Form it needs a
                    // non-empty button and a focused top-level window, but the method still
                    // returns true so the normal look is skipped.
                    if (!(pi.cb.TopLevelControl is Form) || (rcButton.Width > 0 && rcButton.Height > 0 && pi.cb.TopLevelControl.ContainsFocus))
                    {
                        Office2016ToolStripRenderer parentRenderer = this.m_parentRenderer.Target as Office2016ToolStripRenderer;
                        if (parentRenderer != null)
                        {
                            Graphics g = pi.graphics;
                            Office2010ColorTable colorTable = parentRenderer.ColorTable as Office2010ColorTable;
                            using (Brush brushSel = new SolidBrush(ControlPaint.LightLight(MenuColor)))
                                g.FillRectangle(brushSel, Rectangle.Inflate(rcButton, -1, -1));
                            using (Pen penBorder = new Pen(colorTable.ComboBoxBorderColor))
                                g.DrawRectangle(penBorder, rcButton.X, rcButton.Y, rcButton.Width - 1, rcButton.Height - 1);
                        }
                    }
                    isButtonSelected = true;
                }
                return isButtonSelected;
            }
            /// <summary>
            /// Paints the dropdown button while the button is in normal state.
            /// </summary>
            private void DrawButtonNormal(ref PAINTINFO pi, ref Rectangle rcButton)
            {
            }
            #endregion
        }
        #endregion
        /// <summary>
        /// These static values belong to the outer renderer. Inside ComboBoxRenderer, its own
        /// ARROW_WIDTH and ARROW_HEIGHT constants hide them.
        /// </summary>
        private static int ARROW_WIDTH = 5, ARROW_HEIGHT = 6;
    }
}

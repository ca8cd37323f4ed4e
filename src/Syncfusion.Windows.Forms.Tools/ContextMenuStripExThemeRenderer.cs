/*
 * Paints a ContextMenuStripEx drop-down with the colors, font, border thickness and corner radius
 * from its ThemeStyle, on top of the Office12ToolStripRenderer base. The tool strip paint pipeline
 * calls the overrides in turn. They draw the border (and the rounded window region), a background
 * fill inset by two pixels, an image-margin column pushed down by a header height, the hover or
 * pressed highlight, and item text whose color depends on enabled and selected state and the theme
 * name. All of them read the menu reference held by the renderer. The header height comes from the
 * menu's Text, which is measured once and cached.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Tools.Win32API;
using Syncfusion.Drawing;
using System.Drawing.Drawing2D;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class ContextMenuStripExThemeRenderer : Office12ToolStripRenderer
    {
        private ContextMenuStripEx contextMenuStripEx;
        /// <summary>
        /// These three paddings add up to 6, and ItemSize adds twice that sum (12 pixels) to the
        /// measured text height.
        /// </summary>
        private const int MENUITEM_PADDING_LEFT = 2; //2
        private const int MENUITEM_HORIZONTAL = 3;//3
        private const int MENUITEM_PADDING_RIGHT = 1; //1
        private const int IMAGE_PADDING = 2;
        private const int IMAGE_MARGIN = 1;
        internal const int CONTEXTMENUSTRIP_MARGIN = 6;
        /// <summary>
        /// Starts at -1 and nothing here changes it, so ItemHeight always equals the measured
        /// ItemSize height.
        /// </summary>
        private int itemHeight = -1;
        /// <summary>
        /// Empty means the menu's Text has not been measured yet.
        /// </summary>
        private Size itemSize = Size.Empty;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ContextMenuStripExThemeRenderer"/> class.
        /// </summary>
        /// <param name="ContextMenu">The context menu.</param>
        internal ContextMenuStripExThemeRenderer(ContextMenuStripEx ContextMenu)
        {
            // Assigns the field directly, so the property setter's drop-shadow change is not
            // applied here.
            this.contextMenuStripEx = ContextMenu;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Draws the border for <see cref="ContextMenuStripExThemeRenderer"/>.
        /// </summary>
        /// <param name="e">ToolStripRenderEventArgs that contains event data.</param>

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // Nothing is drawn for a zero-size strip.
            if (e.ToolStrip.Width <= 0 || e.ToolStrip.Height <= 0)
                return;
            Rectangle r = new Rectangle(new Point(0, 0), e.ToolStrip.Size);
            using (Pen p = new Pen(ContextMenuStripEx.ThemeStyle.BorderColor, ContextMenuStripEx.ThemeStyle.BorderThickness))
            {
                RectangleF rect = new RectangleF(this.ContextMenuStripEx.ClientRectangle.Location, this.ContextMenuStripEx.ClientRectangle.Size);
                if (e.ToolStrip.IsDropDown)
                {
                    // A one-pixel inset with width minus 3 keeps the pen stroke inside the strip's
                    // bounds.
                    e.Graphics.DrawRectangle(p, r.X + 1, r.Y + 1, r.Width - 3, r.Height - 3);
                    if (this.ContextMenuStripEx.ThemeStyle.CornerRadius > 0)
                    {
                        // The theme radius is scaled by 10, so a CornerRadius of 1 gives a
                        // 10-pixel corner.
                        using (GraphicsPath path = ContextMenuStripExStyleHelper.CalculateCornerRadiusPath(rect, this.ContextMenuStripEx.ThemeStyle.CornerRadius * 10))
                        {
                            // The window is clipped to the rounded path, which hides the square
                            // corners; the region is replaced on every border paint.
                            this.ContextMenuStripEx.Region = new Region(path);
                            // Inset alignment keeps the stroke inside the path, so the new region
                            // does not clip it.
                            p.Alignment = PenAlignment.Inset;
                            e.Graphics.DrawPath(p, path);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the background of <see cref="ContextMenuStripExThemeRenderer"/>.
        /// </summary>
        /// <param name="e">ToolStripRenderEventArgs that contains event data.</param>
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip is ContextMenuStripEx)
            {
                RECT r = new RECT();
                ContextMenuStripEx cms = e.ToolStrip as ContextMenuStripEx;
                // Only the window size from GetWindowRect is used; the screen position is dropped
                // when the rectangle is rebuilt at the origin.
                if (cms != null && WindowsAPI.GetWindowRect(cms.Handle, ref r) && r.Width > 0 && r.Height > 0)
                {
                    Rectangle rect = new Rectangle(Point.Empty, r.Size);
                    using (Brush b = new SolidBrush(this.ContextMenuStripEx.ThemeStyle.BackColor))
                    {
                        // The two-pixel inset leaves the outer ring for the border painter.
                        e.Graphics.FillRectangle(b, rect.X + 2, rect.Y + 2, rect.Width - 4, rect.Height - 4);
                    }
                }
            }
        }
        
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            // Only items on a drop-down get a highlight.
            if (!e.Item.IsOnDropDown)
                return;
            // Hover color is the default; a pressed item switches to PressedBackColor.
            SolidBrush b = new SolidBrush(this.ContextMenuStripEx.ThemeStyle.HoverBackColor);
            Pen p = new Pen(ContextMenuStripEx.ThemeStyle.HoverBackColor);
            ToolStripMenuItem menuItem = e.Item as ToolStripMenuItem;
            if (menuItem != null)
            {
                if (menuItem.Pressed)
                {
                    b = new SolidBrush(this.ContextMenuStripEx.ThemeStyle.PressedBackColor);
                }
                else if (menuItem.Selected)
                {
                    b = new SolidBrush(this.ContextMenuStripEx.ThemeStyle.HoverBackColor);
                }
            }
            if ((menuItem != null && menuItem.Selected) || menuItem.Pressed)
            {
                Rectangle bounds = GetItemBounds(menuItem);
                if (menuItem.Enabled)
                {
                    // The fill is shifted up one pixel, and the outline uses the same hover color
                    // as the fill.
                    e.Graphics.FillRectangle(b, bounds.X, bounds.Y - 1, bounds.Width, bounds.Height);
                    e.Graphics.DrawRectangle(p, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                }
            }
            p.Dispose();
            b.Dispose();
            menuItem = null;
        }


        /// <summary>
        /// Draws a image margin(rect placed over the ContextMenuStripEx) for <see cref="ContextMenuStripExThemeRenderer"/>.
        /// </summary>
        /// <param name="e">ToolStripRenderEventArgs that contains event data.</param>
        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            // Shrinks the margin, e.g. bounds (0,0,30,100) become (1,2,28,96).
            Rectangle r = Rectangle.Inflate(e.AffectedBounds, -1, -2);
            
            if (e.ToolStrip.RightToLeft == RightToLeft.Yes)
            {
                // In right-to-left layout the margin moves to the right edge of the client area.
                r.X = e.ToolStrip.ClientRectangle.Width - r.Width;
            }
            if (e.ToolStrip is ContextMenuStripEx)
            {
                // Leaves room for the header, e.g. a 15-pixel text height gives ItemHeight 27, so
                // the margin starts 27 pixels lower and is 27 shorter.
                r.Y = r.Y + this.ItemHeight;
                r.Height = r.Height - this.ItemHeight;
            }
        using (Brush imagebrush = new SolidBrush(this.ContextMenuStripEx.ThemeStyle.BackColor))
        using (Pen pen = new Pen(this.ContextMenuStripEx.ThemeStyle.BackColor))
        {
                // The fill reaches one pixel above and one below the shrunken rectangle.
                e.Graphics.FillRectangle(imagebrush, r.X, r.Y-1, r.Width, r.Height+2);
                e.Graphics.DrawLine(pen, new Point(r.Width, r.Y + 2), new Point(r.Width, r.Height - 2));
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // A fresh item provides the default font and fore color, used to detect items with
            // their own font or color.
            ToolStripMenuItem tempMenuItem = new ToolStripMenuItem();
            Font defaultFont = tempMenuItem.Font;
            Color defaultColor = tempMenuItem.ForeColor;
            ToolStripItem item =   e.Item;
            string themename = this.ContextMenuStripEx.ThemeName;
            // Office2019Colorful keeps the item's color; HighContrastBlack with the default color
            // gives black when selected and white otherwise; any other theme keeps the item's
            // color.
            Color itemForeColor = (themename == "Office2019Colorful") ? item.ForeColor : ((themename == "HighContrastBlack") && (item.ForeColor == defaultColor)) ? (item.Selected) ? Color.Black : Color.White :  item.ForeColor;
            if (item.Enabled)
            {
                if (item.Selected)
                {
                    // Only an item with a non-default font uses its own font and itemForeColor;
                    // otherwise the theme font and HoverForeColor are used.
                    if ((item != null) && (item.Font != defaultFont))
                    {
                        TextRenderer.DrawText(e.Graphics, e.Text, item.Font, e.TextRectangle, itemForeColor, e.TextFormat);
                    }
                    else
                    {
                        TextRenderer.DrawText(e.Graphics, e.Text, this.ContextMenuStripEx.ThemeStyle.Font, e.TextRectangle, this.ContextMenuStripEx.ThemeStyle.HoverForeColor, e.TextFormat);
                    }
                }
                else
                {
                    if ((item != null) && (item.Font != defaultFont))
                    {
                        TextRenderer.DrawText(e.Graphics, e.Text, item.Font, e.TextRectangle, itemForeColor, e.TextFormat);
                    }
                    else
                    {
                        TextRenderer.DrawText(e.Graphics, e.Text, this.ContextMenuStripEx.ThemeStyle.Font, e.TextRectangle, this.ContextMenuStripEx.ThemeStyle.ForeColor, e.TextFormat);
                    }
                }
            }
            else
            {
                // Disabled items always use the theme font and DisabledForeColor, even if they
                // have a custom font.
                TextRenderer.DrawText(e.Graphics, e.Text, this.ContextMenuStripEx.ThemeStyle.Font, e.TextRectangle, this.ContextMenuStripEx.ThemeStyle.DisabledForeColor, e.TextFormat);
            }
          
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Setting a menu also turns off its drop shadow.
        /// </summary>
        internal ContextMenuStripEx ContextMenuStripEx { get => contextMenuStripEx; set { this.contextMenuStripEx = value; this.ContextMenuStripEx.DropShadowEnabled = false; } }
        internal int ItemHeight { get => Math.Max(this.itemHeight, this.ItemSize.Height); }
        internal Size ItemSize
        {
            get
            {
                // With empty Text nothing is measured, so the size stays empty and ItemHeight is
                // 0.
                if (this.itemSize.IsEmpty && !string.IsNullOrEmpty(this.ContextMenuStripEx.Text))
                {
                    this.itemSize = TextRenderer.MeasureText(this.ContextMenuStripEx.Text, this.ContextMenuStripEx.Font);
                    // E.g. a measured height of 15 becomes 15 + 2 × (3 + 2 + 1) = 27.
                    this.itemSize.Height += 2 * (MENUITEM_HORIZONTAL + MENUITEM_PADDING_LEFT + MENUITEM_PADDING_RIGHT);
                }
                return this.itemSize;
            }
        }
        internal override Rectangle GetCheckRect(ToolStripItemImageRenderEventArgs e)
        {
            // Widens the image area by 2 on each side and leaves 1 pixel at the top and bottom,
            // e.g. image left 4, width 16 and item height 22 give (2, 1, 20, 20).
            return new Rectangle(e.ImageRectangle.Left - IMAGE_PADDING, IMAGE_MARGIN, e.ImageRectangle.Width + (2 * IMAGE_PADDING), e.Item.Height - (2 * IMAGE_MARGIN));
        }

        #endregion

        #region Private Methods

        private Rectangle GetItemBounds(ToolStripItem item)
        {
            Rectangle itemBounds = new Rectangle(Point.Empty, item.Size);
            if (item.Owner is ToolStripDropDownMenu)
            {
                // In a drop-down menu the bounds start 2 pixels in and are 3 narrower, e.g. a
                // 200-wide item gives X 2 and width 197.
                itemBounds.X += MENUITEM_HORIZONTAL - 1;
                itemBounds.Width -= MENUITEM_HORIZONTAL;
            }
            return itemBounds;
        }

        #endregion
    }
}

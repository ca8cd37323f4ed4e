/*
 * Paints StatusStripEx status bars and StatusContextMenuStrip menus in an Office 2016 style, using
 * four colors given to the constructor. Each overridden render hook calls a private Paint helper
 * that returns whether it drew anything. When visual styles are off, or the helper returns false,
 * the hook falls back to the base Office2016ToolStripRenderer. Background painting fills the
 * strip's notification and status areas, then draws separator lines at pixel offsets held by the
 * strip, then a one-pixel border. Text painting draws menu item text and, for status menu items, a
 * second status string in the space left beside it.
 */
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.Win32API;
using System.Drawing.Text;
using Syncfusion.Reflection;
using Syncfusion.Windows.Forms.Tools.Utility;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Only the separator and border colors can change after construction, through SeperatorColor
    /// and Bordercolor; office2016Color and backColor keep their constructor values.
    /// </summary>
    public class Office2016StatusStripExRenderer : Office2016ToolStripRenderer
    {
        /// <summary>
        /// Color of the three-pixel separator drawn at StatusStripEx.SeparatorPosition.
        /// </summary>
        private Color m_SeparatorColor;
        /// <summary>
        /// Color of the border rectangle drawn around the strip's client area.
        /// </summary>
        private Color m_bordercolor;      
        /// <summary>
        /// Text color for items on a StatusStripEx whose StatusStripExcolors is set.
        /// </summary>
        private Color office2016Color;
        /// <summary>
        /// Fill color for the notification and status areas when the strip's BackColor is
        /// SystemColors.Control; also the color of the per-item separator lines.
        /// </summary>
        private Color backColor;
        static Office2016StatusStripExRenderer()
        {
        }
        /// <summary>
        /// Stores the four colors unchanged; no validation, so Color.Empty is accepted and reaches
        /// the brushes and pens as given.
        /// </summary>
        public Office2016StatusStripExRenderer(System.Drawing.Color Office2016Color, System.Drawing.Color Backcolor, System.Drawing.Color seperatorcolor, System.Drawing.Color bordercolor)
        {            
            this.office2016Color = Office2016Color;
            this.backColor = Backcolor;
            this.m_SeparatorColor = seperatorcolor;
            this.m_bordercolor    = bordercolor;           
        }

        ~Office2016StatusStripExRenderer()
        {           
            this.office2016Color = System.Drawing.Color.Empty;
        }
        public System.Drawing.Color SeperatorColor
        {
            get
            {
                return m_SeparatorColor;
            }
            // Only stores the value; the new color is used on the next background paint.
            set
            {
                if( m_SeparatorColor != value )
                {
                    m_SeparatorColor = value;
                }
            }
        }        

        public System.Drawing.Color Bordercolor
        {
            get
            {
                return m_bordercolor;
            }
            // Only stores the value; the border picks it up the next time the background is
            // painted.
            set
            {
                if( m_bordercolor != value )
                {
                    m_bordercolor = value;
                }
            }
        }      

        

        #region "Paint methods"

        public void DrawBackground(StatusStripEx statusStrip, PaintEventArgs pe)
        {            
        }

        protected override void Initialize(System.Windows.Forms.ToolStrip toolStrip)
        {
            base.Initialize(toolStrip);
        }

        /// <summary>
        /// The custom background is used only when visual styles are on and the strip is a
        /// StatusStripEx; any other strip, or a false result from the helper, goes to the base
        /// renderer.
        /// </summary>
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            bool handled = false;
            if (SystemInfo.IsVisualStyleEnabled)
            {
                if (e.ToolStrip is StatusStripEx)
                {
                    handled = PaintToolstripBackground(e);
                }
            }
            if (!handled)
            {
                base.OnRenderToolStripBackground(e);
            }
        }

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            // The || short-circuits, so PaintImageMargin runs only with visual styles on; a false
            // result from it also falls back to the base margin.
            if (!SystemInfo.IsVisualStyleEnabled || !PaintImageMargin(e))
            {
                base.OnRenderImageMargin(e);
            }
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            // Unlike the background hook, this one does not check for StatusStripEx, so separators
            // on any strip using this renderer take the single-line style.
            if (!SystemInfo.IsVisualStyleEnabled || !PaintSeparators(e))
            {
                base.OnRenderSeparator(e);
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            
                // Not gated by visual styles: text is always tried here first, and only strips
                // that are neither StatusContextMenuStrip nor a colored StatusStripEx reach the
                // base renderer.
                if (!PaintMenuItemText(e))
                {
                    base.OnRenderItemText(e);
                }
            
        }

        private System.Drawing.Brush GetBackgroundBrush(int nHeight)
        {
            return new SolidBrush(backColor);
        }
        /// <summary>
        /// Returns true only when the SeparatorPosition branch runs. When that position is -1, or
        /// the args are PanelItemRenderEventArgs, the fills below are still drawn, but the caller
        /// then also runs the base background.
        /// </summary>
        private bool PaintToolstripBackground(ToolStripRenderEventArgs e)
        {
            bool handled = false;
            Win32API.RECT rect = new Win32API.RECT();
            StatusStripEx statusStrip = e.ToolStrip as StatusStripEx;
            if (statusStrip != null)
            {
                // Reading Handle creates the window handle if it doesn't exist yet; a failed
                // GetWindowRect, or a zero-sized window below, skips all painting and returns
                // false.
                if (WindowsAPI.GetWindowRect(statusStrip.Handle, ref rect))
                {
                    if (rect.Width > 0 && rect.Height > 0)
                    {
                        System.Drawing.Graphics graphics = e.Graphics;
                        PanelItemRenderEventArgs items = e as PanelItemRenderEventArgs;
                        Rectangle notificationArea = statusStrip.NotificationslArea;
                        Rectangle statusArea = statusStrip.StatusControlsArea;
                        // For a panel strip the areas are in the parent strip's coordinates, so
                        // the panel's location is subtracted. Example: panel at (40,3) and status
                        // area at (50,3) gives a status area at (10,0).
                        if (items != null)
                        {
                            Point offset = items.PanelStrip.Location;
                            notificationArea.Offset(-offset.X, -offset.Y);
                            statusArea.Offset(-offset.X, -offset.Y);
                        }

                        // With the default Control back color the renderer's own backColor is
                        // used. Each area is filled only if it has width.
                        if (statusStrip.BackColor == SystemColors.Control)
                        {
                            if (notificationArea.Width > 0)
                            {
                                using (Brush brush = GetBackgroundBrush(notificationArea.Height))
                                {
                                    graphics.FillRectangle(brush, notificationArea);
                                }
                            }

                            if (statusArea.Width > 0)
                            {
                                using (Brush brush = GetBackgroundBrush(statusArea.Height))
                                {
                                    graphics.FillRectangle(brush, statusArea);
                                }
                            }
                        }
                        else
                        {
                            // A custom BackColor on the strip wins over the renderer color and
                            // fills both areas with no width check.
                            using (Brush brush = new SolidBrush(statusStrip.BackColor))
                            {
                                graphics.FillRectangle(brush, statusArea);
                                graphics.FillRectangle(brush, notificationArea);
                            }
                        }

                        // Separators holds x offsets. Each one becomes two vertical lines at x and
                        // x+1, from the top down to the status area's height. Panel strips skip
                        // this step.
                        int count = statusStrip.Separators.Count;
                        if (count > 0 && items == null)
                        {
                            using (Pen penWhite = new Pen(backColor))
                            {
                                using (Pen penBlack = new Pen(backColor))
                                {
                                    for (int i = 0; i < count; i++)
                                    {
                                        // Right-to-left swaps the order of the two pens, but both
                                        // are built from backColor, so the pixels come out the
                                        // same either way.
                                        if (statusStrip.RightToLeft == RightToLeft.Yes)
                                        {
                                            graphics.DrawLine(
                                                penWhite,
                                                statusStrip.Separators[i],
                                                0,
                                                statusStrip.Separators[i],
                                                statusArea.Height);
                                            graphics.DrawLine(
                                                penBlack,
                                                statusStrip.Separators[i] + 1,
                                                0,
                                                statusStrip.Separators[i] + 1,
                                                statusArea.Height);
                                        }
                                        else
                                        {
                                            // Example: a separator at 120 in a 22-pixel-high
                                            // status area draws lines at x=120 and x=121 from y=0
                                            // to y=22.
                                            graphics.DrawLine(
                                                penBlack,
                                                statusStrip.Separators[i],
                                                0,
                                                statusStrip.Separators[i],
                                                statusArea.Height);
                                            graphics.DrawLine(
                                                penWhite,
                                                statusStrip.Separators[i] + 1,
                                                0,
                                                statusStrip.Separators[i] + 1,
                                                statusArea.Height);
                                        }
                                    }
                                }
                            }
                        }

                        // -1 means there is no main separator; this also leaves handled false.
                        if (statusStrip.SeparatorPosition != -1 && items == null)
                        {
                            using (Pen pen = new Pen(this.SeperatorColor))
                            {
                                using (Pen penWhite = new Pen(this.SeperatorColor))
                                {
                                    using (Pen penBlack = new Pen(this.SeperatorColor))
                                    {
                                        // ShowSeparator decides only the three lines. With it off,
                                        // the border below is still drawn and handled still
                                        // becomes true.
                                        if (statusStrip.ShowSeparator)
                                        {
                                            // Three adjacent lines at x, x+1 and x+2, all in
                                            // SeperatorColor. Only the order of the pens changes
                                            // with RightToLeft.
                                            if (statusStrip.RightToLeft == RightToLeft.Yes)
                                            {
                                                graphics.DrawLine(
                                                    penBlack,
                                                    statusStrip.SeparatorPosition,
                                                    0,
                                                    statusStrip.SeparatorPosition,
                                                    statusArea.Height);
                                                graphics.DrawLine(
                                                    penWhite,
                                                    statusStrip.SeparatorPosition + 1,
                                                    0,
                                                    statusStrip.SeparatorPosition + 1,
                                                    statusArea.Height);
                                                graphics.DrawLine(
                                                    pen,
                                                    statusStrip.SeparatorPosition + 2,
                                                    0,
                                                    statusStrip.SeparatorPosition + 2,
                                                    statusArea.Height);
                                            }
                                            else
                                            {
                                                graphics.DrawLine(
                                                    pen,
                                                    statusStrip.SeparatorPosition,
                                                    0,
                                                    statusStrip.SeparatorPosition,
                                                    statusArea.Height);
                                                graphics.DrawLine(
                                                    penWhite,
                                                    statusStrip.SeparatorPosition + 1,
                                                    0,
                                                    statusStrip.SeparatorPosition + 1,
                                                    statusArea.Height);
                                                graphics.DrawLine(
                                                    penBlack,
                                                    statusStrip.SeparatorPosition + 2,
                                                    0,
                                                    statusStrip.SeparatorPosition + 2,
                                                    statusArea.Height);
                                            }
                                        }

                                        using (Pen pen1 = new Pen(this.Bordercolor))
                                        {
                                            // Width and height are reduced by one because
                                            // DrawRectangle covers one pixel beyond the size. A
                                            // 300x22 client area gives a rectangle from (0,0) to
                                            // (299,21), so every edge stays visible.
                                            Rectangle newRect = new Rectangle(0, 0, statusStrip.ClientRectangle.Width - 1, statusStrip.ClientRectangle.Height - 1);
                                            graphics.DrawRectangle(pen1, newRect);
                                        }
                                            
                                        handled = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return handled;
        }

        /// <summary>
        /// Only StatusStripEx strips get this margin; other strips return false and use the base
        /// margin.
        /// </summary>
        private bool PaintImageMargin(ToolStripRenderEventArgs e)
        {
            bool handled = false;
            if ((e.ToolStrip is StatusStripEx))
            {
                Graphics graphics = e.Graphics;
                // The affected bounds shrink by 1 on the left and right and by 2 on the top and
                // bottom. Example: (0,0,24,100) becomes (1,2,22,96).
                Rectangle imageMargin = Rectangle.Inflate(e.AffectedBounds, -1, -2);
                using (Brush brush = new SolidBrush(this.ColorTable.ImageMarginGradientBegin))
                {
                    graphics.FillRectangle(brush, imageMargin);
                }
                

                // A white line on the margin's left edge and a MenuItemBorder line on its right
                // edge, each ending one pixel above Bottom.
                graphics.DrawLine( System.Drawing.Pens.White ,imageMargin.Left, imageMargin.Top, imageMargin.Left, imageMargin.Bottom - 1);
                    graphics.DrawLine(MenuItemBorder, imageMargin.Right, imageMargin.Top, imageMargin.Right, imageMargin.Bottom - 1);
                
                handled = true;
            }

            return handled;
        }
        /// <summary>
        /// Draws one vertical line at the separator's left edge, in item coordinates starting at
        /// (0,0), over the item's full height. Items that are not a ToolStripSeparator return
        /// false.
        /// </summary>
        private bool PaintSeparators(ToolStripSeparatorRenderEventArgs e)
        {
            bool handled = false;
            Graphics graphics = e.Graphics;
            ToolStripSeparator separator = e.Item as ToolStripSeparator;
            if (separator != null)
            {
                Rectangle seperatorRect = new Rectangle(Point.Empty, separator.Size);
                graphics.DrawLine(MenuItemBorder, seperatorRect.Left, seperatorRect.Top, seperatorRect.Left, seperatorRect.Bottom);
                handled = true;
            }
            return handled;
        }

        /// <summary>
        /// HidePrefix keeps an ampersand from showing as a mnemonic underline; VerticalCenter
        /// centers text in the item's height.
        /// </summary>
        const TextFormatFlags flags = TextFormatFlags.HidePrefix | TextFormatFlags.VerticalCenter;
         
        private bool PaintMenuItemText(System.Windows.Forms.ToolStripItemTextRenderEventArgs e)
        {
            bool handled = false;

            // The font swap happens before any branch. So when the base renderer handles the text,
            // it also gets the replacement family, with the original size and style kept.
            if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                    e.TextFont = new Font(FontHelper.FontFamily, e.TextFont.Size, e.TextFont.Style);

            if (e.ToolStrip is StatusContextMenuStrip)
            {
                Graphics graphics = e.Graphics;
                Size itemSize = e.Item.Size;
                Padding toolStripPadding = e.ToolStrip.Padding;
                Rectangle textRect = e.TextRectangle;
                // The status rectangle gets the width the item text leaves free. Example: a
                // 200-wide item with 2+2 padding and 100-wide text leaves a 96-wide status
                // rectangle.
                Rectangle toolStripRect = new Rectangle(0, textRect.Y, itemSize.Width - toolStripPadding.Horizontal - textRect.Width, textRect.Height);
                TextFormatFlags format = flags;
                
                // In right-to-left the status rectangle moves to the left padding and the text
                // starts where it ends. Example: with left padding 2 and width 96, the status
                // starts at x=2 and the text at x=98.
                if (e.ToolStrip.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                {
                    format |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;
                    toolStripRect.X = toolStripPadding.Left;
                    textRect.X = toolStripRect.Right;
                }
                else
                {
                    // In left-to-right the status text starts right after the item text.
                    toolStripRect.X = textRect.Right;
                }

                Font font = e.TextFont;
                Color color = e.Item.ForeColor;

                TextRenderer.DrawText(graphics, e.Text, font, textRect, color, format);

                StatusContextMenuStrip.StatusMenuItem item = e.Item as StatusContextMenuStrip.StatusMenuItem;
                if (item != null)
                {
                    string toolStripStatus = item.Status;
                    if (!string.IsNullOrEmpty(toolStripStatus))
                    {
                        // XOR flips the Right flag. In left-to-right it adds Right, so the status
                        // sits at the far edge. In right-to-left it removes Right from the flags
                        // set above.
                        TextRenderer.DrawText(graphics, toolStripStatus, font, toolStripRect, color, format ^ TextFormatFlags.Right);
                    }
                }

                handled = true;
            }
            else if (e.ToolStrip is StatusStripEx && (e.ToolStrip as StatusStripEx).StatusStripExcolors != null)
            {
            
                TextRenderer.DrawText(e.Graphics, e.Text, e.TextFont, e.TextRectangle, office2016Color, e.TextFormat);          
                    handled = true;              
            }

            return handled;
        }
        #endregion
    }
}

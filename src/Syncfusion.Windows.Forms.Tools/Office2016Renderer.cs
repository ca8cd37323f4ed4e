/*
 * Paints Office 2016-style context menus and drop-down menus on top of Office12ToolStripRenderer,
 * taking every color from an Office2016Colors object built from the chosen ContextMenuStyle. Each
 * render override first calls a private Paint helper and falls back to the base renderer when
 * visual styles are off or the helper returns false. The title size is measured from the assigned
 * ContextMenuStripEx text and cached. It then pushes the image margin down below the title, so the
 * ContextMenuStripEx property must be assigned before TitleSize or TitleHeight is read.
 */
using System;
using System.Drawing;

using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.Win32API;
using System.Drawing.Drawing2D;


namespace Syncfusion.Windows.Forms.Tools
{
    internal class Office2016Renderer : Office12ToolStripRenderer
    {
        /// <summary>
        /// Used by GetItemRect together with MENUITEM_HORIZONTAL: X moves right by 2 while width
        /// shrinks by 3, leaving 1 pixel free on the right.
        /// </summary>
        private const int MENUITEM_PADDING_LEFT = 2;
        private const int MENUITEM_HORIZONTAL = 3;
        private const int MENUITEM_PADDING_RIGHT = 1;
        /// <summary>
        /// Passed negated to Rectangle.Inflate in PaintImageMargin: 1 pixel comes off each side
        /// horizontally and 2 pixels off top and bottom.
        /// </summary>
        private const int IMAGE_PADDING = 2;
        private const int IMAGE_MARGIN = 1;
        internal const int CONTEXTMENUSTRIP_MARGIN = 6;
        /// <summary>
        /// Recorded on every OnRenderItemText call from the most recent text render.
        /// </summary>
        private TextFormatFlags format;
        /// <summary>
        /// -1 means no explicit height; TitleHeight then falls back to the measured title height.
        /// </summary>
        private int m_iTitleHeight = -1;
        private Size m_szTitle = Size.Empty;
        private Rectangle textRect = Rectangle.Empty;
        private ContextMenuStripEx m_ContextMenuStripEx;
        private ContextMenuStripEx.ContextMenuStyle m_ContextMenuStyle = ContextMenuStripEx.ContextMenuStyle.Office2016Colorful;
        private Office2016Colors m_Office2016Colors;
        /// <summary>
        /// Initializes a new instance of the Office2016Renderer class.
        /// </summary>
        /// <param name="Office2016Style">Represents the Office2016 context menu style.</param>
        internal Office2016Renderer(ContextMenuStripEx.ContextMenuStyle Office2016Style)
            : base(new Office12ColorTable(), ERENDERTYPE.Normal)
        {
            this.ContextMenuStyle = Office2016Style;
            // Built once here; the Office2016Colors getter only creates a new instance when this
            // is null, so a later ContextMenuStyle change keeps the old colors.
            m_Office2016Colors = new Office2016Colors(this.ContextMenuStyle);
        }

        #region Overrides

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // PaintToolStripBorder always returns true, so the base border is drawn only when
            // visual styles are disabled.
            if (!SystemInfo.IsVisualStyleEnabled || !PaintToolStripBorder(e))
                base.OnRenderToolStripBorder(e);
        }

        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
            // Never falls back to the base renderer; the check image is always drawn by this
            // class.
            paintItemCheckBackGround(e);
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            if (!SystemInfo.IsVisualStyleEnabled || !PaintToolStripBackground(e))
                base.OnRenderToolStripBackground(e);
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            // PaintMenuItemBackground returns false for items that are not on a drop-down or are
            // neither selected nor pressed, so the base renderer paints those.
            if (!SystemInfo.IsVisualStyleEnabled || !PaintMenuItemBackground(e))
                base.OnRenderMenuItemBackground(e);
        }

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            if (!SystemInfo.IsVisualStyleEnabled || !PaintImageMargin(e))
                base.OnRenderImageMargin(e);
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            textRect = e.TextRectangle;
            format = e.TextFormat;

            ToolStripItem tItem = e.Item;
            // Enabled items use TextColor and disabled items use DisableTextColor, with the
            // event's own font, rectangle and flags.
            if (tItem.Enabled)
            {
                TextRenderer.DrawText(e.Graphics, e.Text, e.TextFont, e.TextRectangle, this.Office2016Colors.TextColor, e.TextFormat);
            }
            else
            {
                TextRenderer.DrawText(e.Graphics, e.Text, e.TextFont, e.TextRectangle, this.Office2016Colors.DisableTextColor, e.TextFormat);
            }
        }
        #endregion //Overrides

        #region Properties
        internal ContextMenuStripEx ContextMenuStripEx
        {
            get { return m_ContextMenuStripEx; }
            set
            {
                m_ContextMenuStripEx = value;
                // The drop shadow is switched off whenever a strip is assigned.
                this.ContextMenuStripEx.DropShadowEnabled = false;
            }
        }

        internal int TitleHeight
        {
            // Example: an explicit height of 20 with a measured title height of 27 gives 27.
            get { return Math.Max(m_iTitleHeight, TitleSize.Height); }
            set { m_iTitleHeight = value; }
        }

        internal Size TitleSize
        {
            get
            {
                // Measured only while the cache is empty, so later text or font changes are not
                // re-measured. Empty text leaves Size.Empty, giving height 0.
                if (m_szTitle.IsEmpty && !String.IsNullOrEmpty(this.ContextMenuStripEx.Text))
                {
                    Font f = this.ContextMenuStripEx.Font;
                    m_szTitle = TextRenderer.MeasureText(this.ContextMenuStripEx.Text, f);
                    // Adds 12 pixels of vertical room; text measuring 60x15 is cached as 60x27.
                    m_szTitle.Height += 12;
                }
                return m_szTitle;
            }
        }

        internal ContextMenuStripEx.ContextMenuStyle ContextMenuStyle
        {
            get
            {
                return m_ContextMenuStyle;
            }
            set
            {
                m_ContextMenuStyle = value;
            }
        }

        internal Office2016Colors Office2016Colors
        {
            get
            {
                if (m_Office2016Colors == null)
                    m_Office2016Colors = new Office2016Colors(this.ContextMenuStyle);
                return m_Office2016Colors;
            }
        }

        #endregion Properties

        #region Implementation
        private bool PaintToolStripBorder(ToolStripRenderEventArgs e)
        {
            bool bItemPainted = true;

            // A zero-size strip draws nothing but still reports itself as painted.
            if ((e.ToolStrip.Width > 0) && (e.ToolStrip.Height > 0))
            {
                Rectangle rect = new Rectangle(new Point(0, 0), e.ToolStrip.Size);
                Pen pBorder = new Pen(Office2016Colors.DefaultBorderColor, 1);
                if (e.ToolStrip.IsDropDown)
                {
                    // Inset by 1 pixel; for a 100x50 drop-down this is DrawRectangle(1, 1, 97,
                    // 47), covering pixels 1 to 98 horizontally.
                    e.Graphics.DrawRectangle(pBorder, rect.X + 1, rect.Y + 1, rect.Width - 3, rect.Height - 3);
                }

                if (e.ToolStrip is MenuStrip)
                {
                    // Menu strips get only a bottom line, drawn on the last pixel row.
                    e.Graphics.DrawLine(MenuStripBorder, new Point(rect.X, rect.Bottom - 1), new Point(rect.Right - 1, rect.Bottom - 1));
                }
            }
            return bItemPainted;
        }

        internal override Rectangle GetCheckRect(ToolStripItemImageRenderEventArgs e)
        {
            // Example: image rect left 4, width 16, item height 22 gives (2, 1, 20, 20), widened 2
            // pixels on each side.
            return new Rectangle(e.ImageRectangle.Left - 2, 1, e.ImageRectangle.Width + 4, e.Item.Height - 2);
        }

        private bool paintItemCheckBackGround(ToolStripItemImageRenderEventArgs e)
        {
            // Get the CheckOverlayRect
            Rectangle chkRect = GetCheckRect(e);

            if (chkRect.Width > 0 && chkRect.Height > 0)
            {
                Size Imgsize = CheckButton.Size;
                // Centers the check image; a 20-wide rect with a 16-wide image puts it 2 pixels
                // from the left.
                int iX = chkRect.X + ((chkRect.Width - Imgsize.Width) / 2);
                int iY = chkRect.Y + ((chkRect.Height - Imgsize.Height) / 2);
                e.Graphics.DrawImage(CheckButton, new Point(iX, iY));
            }
            return true;
        }

        private bool PaintMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            bool bItemPainted = false;

            if ((e.Item.IsOnDropDown))
                bItemPainted = PaintDropDownMenuItemBackground(e);

            return bItemPainted;
        }

        /// <summary>
		/// Subtract margins form item size to get a perfect fit.
		/// </summary>
		/// <returns>Inflated item rect</returns>
		private Rectangle GetItemRect(ToolStripItem item)
        {
            // Uses item coordinates, starting at 0,0.
            var r = new Rectangle(Point.Empty, item.Size);

            if (item.Owner is ToolStripDropDownMenu)
            {
                // Example: a 200-wide drop-down item becomes X 2, width 197.
                r.X += MENUITEM_PADDING_LEFT; r.Width -= MENUITEM_HORIZONTAL;
            }
            return r;
        }

        private bool PaintDropDownMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            bool bItemPainted = false;
            SolidBrush brSelection = new SolidBrush(Office2016Colors.HoverColor);
            Pen pSelection = new Pen(Office2016Colors.HoverColor);

            ToolStripMenuItem tMenuItem = e.Item as ToolStripMenuItem;
            if (tMenuItem != null)
            {
                // Pressed takes precedence and fills with SelectionColor; selected fills with
                // HoverColor. The outline pen always uses HoverColor.
                if (tMenuItem.Pressed)
                {
                    brSelection = new SolidBrush(Office2016Colors.SelectionColor);
                }
                else if (tMenuItem.Selected)
                {
                    brSelection = new SolidBrush(Office2016Colors.HoverColor);
                }
            }

            // Only selected or pressed menu items count as painted; every other case returns false
            // so the base renderer paints them.
            if (tMenuItem != null && (tMenuItem.Selected || tMenuItem.Pressed))
            {
                var rect = GetItemRect(tMenuItem);

                // A disabled item that is selected draws nothing yet still returns true, so no
                // highlight appears for it.
                if (tMenuItem.Enabled)
                {
                    // The fill starts one pixel above the item's top edge while the outline starts
                    // at its top.
                    e.Graphics.FillRectangle(brSelection, rect.X, rect.Y - 1, rect.Width, rect.Height);
                    e.Graphics.DrawRectangle(pSelection, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                }
                pSelection.Dispose();
                brSelection.Dispose();

                bItemPainted = true;
            }
            return bItemPainted;
        }

        private bool PaintToolStripBackground(ToolStripRenderEventArgs e)
        {
            bool bPainted = false;
            if (e.ToolStrip is ContextMenuStripEx)
                bPainted = PaintContextMenuBackground(e);

            return bPainted;
        }

        private bool PaintContextMenuBackground(ToolStripRenderEventArgs e)
        {
            bool bPainted = false;
            RECT rct = new RECT();
            ContextMenuStripEx tStrip = e.ToolStrip as ContextMenuStripEx;

            // Only the size of the Win32 window rectangle is used; painting starts at 0,0 in strip
            // coordinates.
            if (tStrip != null && WindowsAPI.GetWindowRect(tStrip.Handle, ref rct))
            {
                if ((rct.Width > 0) && (rct.Height > 0))
                {
                    Rectangle r = new Rectangle(Point.Empty, rct.Size);

                    using (Brush brush = new SolidBrush(Office2016Colors.DefaultBackColor))
                    {
                        // Inset by 2 pixels on each side, so the fill stays inside the border
                        // PaintToolStripBorder draws at a 1-pixel inset.
                        e.Graphics.FillRectangle(brush, r.X + 2, r.Y + 2, r.Width - 4, r.Height - 4);
                    }
                    bPainted = true;
                }
            }
            return bPainted;
        }

        private bool PaintImageMargin(ToolStripRenderEventArgs e)
        {
            Graphics g = e.Graphics;
            // Example: AffectedBounds (0, 0, 30, 100) becomes (1, 2, 28, 96).
            Rectangle rectImageBackground = Rectangle.Inflate(e.AffectedBounds, -IMAGE_MARGIN, -IMAGE_PADDING);
            ToolStrip owner = e.ToolStrip;

            if (e.ToolStrip.RightToLeft == RightToLeft.Yes)
            {
                // In right-to-left layout the margin is moved to sit flush against the right edge
                // of the client area.
                rectImageBackground.X = owner.ClientRectangle.Width - rectImageBackground.Width;
            }

            if (e.ToolStrip is ContextMenuStripEx)
            {
                // Context menus reserve TitleHeight at the top, so the margin starts below the
                // title.
                rectImageBackground.Y += TitleHeight;
                rectImageBackground.Height -= TitleHeight;
            }
            using (Brush b = new SolidBrush(Office2016Colors.DefaultBackColor))
            {
                Pen p = new Pen(Office2016Colors.DefaultBackColor);

                // The fill extends one pixel above and one below the computed rectangle.
                g.FillRectangle(b, rectImageBackground.X, rectImageBackground.Y - 1, rectImageBackground.Width, rectImageBackground.Height + 2);
                // Draws a vertical line at X equal to the margin width, using the same back color
                // as the fill.
                g.DrawLine(p, new Point(rectImageBackground.Width, rectImageBackground.Y + 2), new Point(rectImageBackground.Width, rectImageBackground.Height - 2));
                p.Dispose();
            }
            // Always reports success, so the base image margin is used only when visual styles are
            // disabled.
            return true;
        }
        #endregion //Implementation
    }
}

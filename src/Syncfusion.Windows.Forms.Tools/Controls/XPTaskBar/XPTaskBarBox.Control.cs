/*
 * Lays out a task bar box's items as rows under a header, hit-tests the mouse against those rows
 * and the header's buttons, and paints from one of three colour sources. RefreshLayout is the hub:
 * resizes, font, direction and property changes, and item additions, removals and edits (through
 * the item collection and XPTaskBarItem) call it. It sets every item's and custom button's Bounds,
 * then either has the parent XPTaskBar lay out again or sets Height itself. The mouse handlers and
 * painting read those Bounds, so hit-testing is only as current as the last RefreshLayout. Mouse
 * moves set hotItem, headerHit and the buttons' IsMouseOver, which OnPaint then reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A box of an <see cref="XPTaskBar"/>: a header with the box's Text, its custom buttons and a
    /// collapse button, and under it the <see cref="Items"/>, one a row. A click on the header
    /// collapses the box to its header or expands it again (<see cref="ShouldToggle"/>); a click
    /// on an enabled item raises <see cref="ItemClick"/>; a click on a custom button raises that
    /// button's Click. The colours come from the task bar's <see cref="XPTaskBar.Style"/>, or the
    /// box's own colours with the Default style, or the system's explorer-bar theme when
    /// <see cref="ThemesEnabled"/> is set and visual styles are on.
    /// </summary>
    [DefaultEvent("ItemClick")]
    public class XPTaskBarBox : Control
    {
        /// <summary>
        /// Pixel sizes. Item rows start ItemIndent / 2 from the left and are ItemIndent narrower
        /// than the box, so they keep 6 px on each side.
        /// </summary>
        private const int HeaderMargin = 6;
        private const int ButtonSize = 16;
        private const int ItemIndent = 12;
        private const int ItemPadding = 3;
        private const int ItemsMargin = 6;

        /// <summary>
        /// Holds a reference to this box and calls RefreshLayout after every insert, removal and
        /// clear.
        /// </summary>
        private readonly XPTaskBarItemCollection items;
        private readonly List<XPTaskBarCustomButton> customButtons = new List<XPTaskBarCustomButton>();
        /// <summary>
        /// One tooltip for the whole control; OnMouseMove switches its text to that of the hovered
        /// custom button.
        /// </summary>
        private readonly ToolTip toolTip = new ToolTip();
        private bool collapsed;
        private bool showCollapseButton = true;
        private bool themesEnabled;
        private bool headerHit;
        /// <summary>
        /// The enabled item under the mouse, drawn highlighted. It is cleared on collapse and on
        /// mouse leave.
        /// </summary>
        private XPTaskBarItem hotItem;
        private Color headerBackColor = SystemColors.InactiveCaption;
        private Color headerForeColor = SystemColors.ControlText;
        /// <summary>
        /// Built lazily from Font, dropped in OnFontChanged and disposed in Dispose.
        /// </summary>
        private Font headerFont;
        private Font hotFont;
        /// <summary>
        /// Created on first use and disposed when the handle is destroyed, so the next use builds a
        /// new one.
        /// </summary>
        private ThemedXPTaskBarBoxDrawing themedDrawing;

        public XPTaskBarBox()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            // Must come before Size is set: setting Size raises OnResize, whose RefreshLayout
            // enumerates items, and PreferredHeight enumerates them too.
            items = new XPTaskBarItemCollection(this);
            BackColor = SystemColors.Window;
            // With no items and not collapsed, the height is the header plus 12 px (both
            // ItemsMargin gaps).
            Size = new Size(180, PreferredHeight);
        }

        /// <summary>Occurs when an enabled item is clicked.</summary>
        public event EventHandler<XPTaskBarItemClickArgs> ItemClick;

        /// <summary>Lets a handler give the brush of the header's background.</summary>
        public event EventHandler<ProvideBrushEventArgs> ProvideHeaderBackgroundBrush;

        /// <summary>Lets a handler give the brush of the items' background.</summary>
        public event EventHandler<ProvideBrushEventArgs> ProvideItemsBackgroundBrush;

        /// <summary>Occurs when the box has collapsed or expanded.</summary>
        public event EventHandler CollapsedChanged;

        /// <summary>
        /// Gets the items of the box.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public XPTaskBarItemCollection Items
        {
            get { return items; }
        }

        /// <summary>
        /// Gets the buttons of the header, drawn from the right before the collapse button.
        /// </summary>
        [Browsable(false)]
        public List<XPTaskBarCustomButton> CustomButtons
        {
            get { return customButtons; }
        }

        /// <summary>
        /// Gets or sets whether only the header shows.
        /// </summary>
        [DefaultValue(false)]
        public bool Collapsed
        {
            get { return collapsed; }
            set
            {
                if (collapsed != value)
                {
                    collapsed = value;
                    // Collapsing hides every row, so a remembered hot row would be stale. The
                    // layout is refreshed before the event, so handlers see the new height and
                    // bounds.
                    hotItem = null;
                    RefreshLayout();
                    if (CollapsedChanged != null)
                    {
                        CollapsedChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the header has the collapse button; without it a click on the
        /// header leaves the box as it is.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowCollapseButton
        {
            get { return showCollapseButton; }
            set
            {
                showCollapseButton = value;
                RefreshLayout();
            }
        }

        /// <summary>
        /// Gets or sets whether the box draws with the system's explorer-bar theme (when visual
        /// styles are on and the task bar has the Default style).
        /// </summary>
        [DefaultValue(false)]
        public bool ThemesEnabled
        {
            get { return themesEnabled; }
            set
            {
                themesEnabled = value;
                RefreshLayout();
            }
        }

        public Color HeaderBackColor
        {
            get { return headerBackColor; }
            set
            {
                headerBackColor = value;
                Invalidate();
            }
        }

        public Color HeaderForeColor
        {
            get { return headerForeColor; }
            set
            {
                headerForeColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets whether the mouse is over the header.
        /// </summary>
        [Browsable(false)]
        public bool HeaderHit
        {
            get { return headerHit; }
        }

        /// <summary>
        /// Gets the header's bounds.
        /// </summary>
        [Browsable(false)]
        public Rectangle HeaderRectangle
        {
            get { return new Rectangle(0, 0, Width, HeaderHeight); }
        }

        /// <summary>
        /// Gets the height of the header and, when expanded, the visible items.
        /// </summary>
        [Browsable(false)]
        public int PreferredHeight
        {
            // Counts items by Visible, not by Bounds, so the result holds even before
            // RefreshLayout. Example: header 26, two visible text-only items with a 13 px font (19
            // each): 26 + 12 + 38 = 76. Collapsed, it is 26.
            get
            {
                int height = HeaderHeight;
                if (!collapsed)
                {
                    height += 2 * ItemsMargin;
                    foreach (XPTaskBarItem item in items)
                    {
                        if (item.Visible)
                        {
                            height += ItemHeight(item);
                        }
                    }
                }
                return height;
            }
        }

        private int HeaderHeight
        {
            get
            {
                // Example: a bold font 14 px high gives max(26, 24) = 26; a 10 px one gives
                // max(22, 24) = 24, the collapse button's minimum.
                int height = Math.Max(HeaderFont.Height + 2 * HeaderMargin, ButtonSize + 8);
                if (UseThemes)
                {
                    // With themes the header is also at least the theme's header button height
                    // plus 4.
                    height = Math.Max(height, ThemedDrawing.GetHeaderButtonSize().Height + 4);
                }
                return height;
            }
        }

        private Font HeaderFont
        {
            get
            {
                if (headerFont == null)
                {
                    headerFont = new Font(Font, FontStyle.Bold);
                }
                return headerFont;
            }
        }

        private Font HotFont
        {
            get
            {
                if (hotFont == null)
                {
                    // Keeps Font's style and adds underline. Hot items use it only when there is
                    // no colour table.
                    hotFont = new Font(Font, Font.Style | FontStyle.Underline);
                }
                return hotFont;
            }
        }

        private XPTaskBarRenderer ColorTable
        {
            get
            {
                // Null when the box is not in an XPTaskBar or the bar's table is null; the box
                // then uses its own colours.
                XPTaskBar taskBar = Parent as XPTaskBar;
                return taskBar != null ? taskBar.ColorTable : null;
            }
        }

        private bool UseThemes
        {
            // A colour table from the task bar takes precedence over the theme. Before the handle
            // exists this is false, so heights computed then ignore the theme.
            get { return themesEnabled && IsHandleCreated && Application.RenderWithVisualStyles && ColorTable == null; }
        }

        private ThemedXPTaskBarBoxDrawing ThemedDrawing
        {
            get
            {
                if (themedDrawing == null)
                {
                    themedDrawing = new ThemedXPTaskBarBoxDrawing(this, "EXPLORERBAR");
                }
                return themedDrawing;
            }
        }

        private Rectangle CollapseButtonRectangle
        {
            get
            {
                if (!showCollapseButton)
                {
                    return Rectangle.Empty;
                }
                int height = HeaderHeight;
                // A 16 × 16 square 6 px from the right edge, centred vertically. Example: Width
                // 180, header 26 gives X 158, Y 5; with RightToLeft, Mirror moves it to X 6.
                return Mirror(new Rectangle(Width - HeaderMargin - ButtonSize, (height - ButtonSize) / 2, ButtonSize, ButtonSize));
            }
        }

        /// <summary>
        /// Gets whether a click on the header now collapses or expands the box.
        /// </summary>
        public bool ShouldToggle()
        {
            return Enabled && showCollapseButton;
        }

        /// <summary>
        /// Lays the items and custom buttons out again, takes the box's new height and repaints.
        /// </summary>
        public void RefreshLayout()
        {
            // Rows begin 6 px below the header. Example: header 26 puts the first row at y 32, X
            // 6, width Width − 12; each next row starts where the previous one ends.
            int y = HeaderHeight + ItemsMargin;
            foreach (XPTaskBarItem item in items)
            {
                if (!item.Visible || collapsed)
                {
                    // An empty rectangle contains no point, so hidden or collapsed items never
                    // match a hit test.
                    item.Bounds = Rectangle.Empty;
                    continue;
                }
                int height = ItemHeight(item);
                item.Bounds = new Rectangle(ItemIndent / 2, y, Math.Max(0, Width - ItemIndent), height);
                y += height;
            }

            // Custom buttons are placed right to left, starting left of the collapse button and
            // its 4 px gap. Example: Width 180 gives right = 154; a 16 px button gets X 138, and
            // the next one ends at 136.
            int right = Width - HeaderMargin - (showCollapseButton ? ButtonSize + 4 : 0);
            foreach (XPTaskBarCustomButton button in customButtons)
            {
                // The image's size if there is one, else 16 × 16. A hidden button takes no space.
                Size size = button.ButtonImage != null ? button.ButtonImage.Size : new Size(ButtonSize, ButtonSize);
                if (!button.IsVisible)
                {
                    button.Bounds = Rectangle.Empty;
                    continue;
                }
                right -= size.Width;
                // Centred in the header; with RightToLeft the row mirrors, so buttons run from the
                // left edge inward.
                button.Bounds = Mirror(new Rectangle(right, (HeaderHeight - size.Height) / 2, size.Width, size.Height));
                right -= 2;
            }

            // A taller or shorter box must move the boxes under it. In an XPTaskBar the bar's
            // layout sets every visible box's bounds from PreferredHeight; elsewhere Height is set
            // here. Either resize calls RefreshLayout again through OnResize, and that second pass
            // stops because Height then matches.
            int preferred = PreferredHeight;
            if (Height != preferred)
            {
                if (Parent is XPTaskBar)
                {
                    Parent.PerformLayout();
                }
                else
                {
                    Height = preferred;
                }
            }
            Invalidate();
        }

        /// <summary>
        /// Gets the enabled or disabled item at a point of the box, or null.
        /// </summary>
        public XPTaskBarItem ItemAt(Point point)
        {
            // Items keep no bounds while collapsed, and this check returns null for them
            // regardless.
            if (collapsed)
            {
                return null;
            }
            // Returns disabled items too, and the first match in collection order; callers test
            // Enabled.
            foreach (XPTaskBarItem item in items)
            {
                if (item.Visible && item.Bounds.Contains(point))
                {
                    return item;
                }
            }
            return null;
        }

        protected virtual void OnItemClick(XPTaskBarItemClickArgs e)
        {
            if (ItemClick != null)
            {
                ItemClick(this, e);
            }
        }

        private int ItemHeight(XPTaskBarItem item)
        {
            // Example: a 13 px font with a 16 px image gives 16 + 6 = 22; without an image, 13 + 6
            // = 19.
            int height = Font.Height;
            if (item.Image != null)
            {
                height = Math.Max(height, item.Image.Height);
            }
            return height + 2 * ItemPadding;
        }

        private XPTaskBarCustomButton ButtonAt(Point point)
        {
            foreach (XPTaskBarCustomButton button in customButtons)
            {
                if (button.IsVisible && button.Bounds.Contains(point))
                {
                    return button;
                }
            }
            return null;
        }

        /// <summary>
        /// Reflects X about the box's width. Example: X 10, width 16 in a 180 px box becomes X 180
        /// − 26 = 154.
        /// </summary>
        private Rectangle Mirror(Rectangle rect)
        {
            if (RightToLeft == RightToLeft.Yes)
            {
                rect.X = Width - rect.Right;
            }
            return rect;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The width sets the item rows' widths and the buttons' positions, so both are laid
            // out again.
            RefreshLayout();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            // The cached fonts are dropped before the layout runs, because HeaderHeight measures
            // HeaderFont.
            headerFont = null;
            hotFont = null;
            base.OnFontChanged(e);
            RefreshLayout();
        }

        protected override void OnRightToLeftChanged(EventArgs e)
        {
            base.OnRightToLeftChanged(e);
            // Every position goes through Mirror, which reads RightToLeft, so all bounds are
            // recomputed.
            RefreshLayout();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            if (themedDrawing != null)
            {
                themedDrawing.Dispose();
                themedDrawing = null;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Buttons are tested first: a point over a custom button does not count as a header
            // hit, so the header does not highlight under it. The collapse button is part of the
            // header.
            XPTaskBarCustomButton button = ButtonAt(e.Location);
            foreach (XPTaskBarCustomButton other in customButtons)
            {
                // Only the hovered button gets IsMouseOver; painting then uses its MouseOverImage.
                other.IsMouseOver = other == button;
            }
            toolTip.SetToolTip(this, button != null ? button.ToolTip : null);

            bool hit = button == null && HeaderRectangle.Contains(e.Location);
            if (hit != headerHit)
            {
                headerHit = hit;
                // Only the header is repainted when its hover state changes.
                Invalidate(HeaderRectangle);
            }

            XPTaskBarItem item = ItemAt(e.Location);
            // Disabled items never become hot, so they get no highlight or hand cursor.
            if (item != null && !item.Enabled)
            {
                item = null;
            }
            if (item != hotItem)
            {
                if (hotItem != null)
                {
                    // Repaints just the old and new rows, not the whole box.
                    Invalidate(hotItem.Bounds);
                }
                hotItem = item;
                if (hotItem != null)
                {
                    Invalidate(hotItem.Bounds);
                }
            }
            // The hand shows only where a click would act: a header that can toggle, an enabled
            // item or an enabled button.
            Cursor = (hit && ShouldToggle()) || item != null || (button != null && button.IsEnabled) ? Cursors.Hand : Cursors.Default;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            foreach (XPTaskBarCustomButton button in customButtons)
            {
                button.IsMouseOver = false;
            }
            // Clears every hover state at once and repaints the whole box, since several regions
            // may have been highlighted.
            headerHit = false;
            hotItem = null;
            Cursor = Cursors.Default;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (headerHit)
            {
                Invalidate(HeaderRectangle);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Only the left button acts, and it acts on the release point, wherever the press was.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // Buttons take precedence over the header, and the header over items. A click on a
            // disabled button is consumed and does not toggle the header under it.
            XPTaskBarCustomButton button = ButtonAt(e.Location);
            if (button != null)
            {
                if (button.IsEnabled)
                {
                    button.RaiseMouseClickEvent();
                }
                return;
            }
            if (HeaderRectangle.Contains(e.Location))
            {
                if (ShouldToggle())
                {
                    Collapsed = !collapsed;
                }
                // A header click that cannot toggle does nothing and is not passed on to items.
                return;
            }
            XPTaskBarItem item = ItemAt(e.Location);
            // Both the item and the box must be enabled.
            if (item != null && item.Enabled && Enabled)
            {
                OnItemClick(new XPTaskBarItemClickArgs(item));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            XPTaskBarRenderer colors = ColorTable;
            bool themed = UseThemes;
            Rectangle header = HeaderRectangle;

            // Everything below the header is filled first; when collapsed this area has zero
            // height and FillBackground skips it.
            Rectangle area = new Rectangle(0, header.Bottom, Width, Math.Max(0, Height - header.Bottom));
            if (themed)
            {
                ThemedDrawing.DrawItemsBG(g, area);
            }
            else
            {
                // Own BackColor without a table; otherwise the table's enabled or disabled item
                // colour.
                Color back = colors == null ? BackColor : (Enabled ? colors.XPTaskBarItemBackColor : colors.XPTaskBarDisabledItemBackColor);
                FillBackground(g, ProvideItemsBackgroundBrush, area, back);
            }
            if (!collapsed)
            {
                foreach (XPTaskBarItem item in items)
                {
                    if (item.Visible)
                    {
                        DrawItem(g, item, colors, themed);
                    }
                }
            }

            // The header is drawn after the rows, and the border last so it sits on top of both.
            DrawHeader(g, header, colors, themed);

            if (colors != null)
            {
                // A border is drawn only with a colour table.
                using (Pen pen = new Pen(Enabled ? colors.XPTaskBarBorderColor : colors.XPTaskBarDisabledBorderColor))
                {
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
            base.OnPaint(e);
        }

        private void FillBackground(Graphics g, EventHandler<ProvideBrushEventArgs> provider, Rectangle bounds, Color color)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddRectangle(bounds);
                // A handler may put a Brush in the arguments; the path holds just the rectangle.
                // Without a brush the area is filled with the given colour.
                ProvideBrushEventArgs args = new ProvideBrushEventArgs(bounds, path);
                if (provider != null)
                {
                    provider(this, args);
                }
                if (args.Brush != null)
                {
                    g.FillPath(args.Brush, path);
                    return;
                }
            }
            using (SolidBrush brush = new SolidBrush(color))
            {
                g.FillRectangle(brush, bounds);
            }
        }

        private void DrawHeader(Graphics g, Rectangle header, XPTaskBarRenderer colors, bool themed)
        {
            // The header highlights only when a click on it would toggle.
            bool hot = headerHit && ShouldToggle();
            Rectangle button = CollapseButtonRectangle;
            // The text area leaves room for the collapse button and each visible custom button
            // (its width + 2). Example: Width 180, collapse shown, one 16 px button: reserved 6 +
            // 20 + 18 = 44, text width 180 − 6 − 44 = 130.
            int reserved = HeaderMargin + (showCollapseButton ? ButtonSize + 4 : 0);
            foreach (XPTaskBarCustomButton custom in customButtons)
            {
                if (custom.IsVisible)
                {
                    reserved += custom.Bounds.Width + 2;
                }
            }
            Rectangle text = Mirror(new Rectangle(HeaderMargin, 0, Math.Max(0, Width - HeaderMargin - reserved), header.Height));
            bool mirrored = RightToLeft == RightToLeft.Yes;

            if (themed)
            {
                ThemedDrawing.DrawHeader(g, header);
                if (showCollapseButton)
                {
                    ThemedDrawing.DrawButton(g, button, collapsed);
                }
                ThemedDrawing.DrawBarText(g, Text, text, true, hot, mirrored, false);
            }
            else
            {
                Color back, fore, arrow;
                if (colors == null)
                {
                    // Without a table, the header lightens when hot, text goes grey when disabled,
                    // and the arrow takes the text colour.
                    back = hot ? ControlPaint.Light(headerBackColor) : headerBackColor;
                    fore = Enabled ? headerForeColor : SystemColors.GrayText;
                    arrow = fore;
                }
                else
                {
                    // Disabled takes precedence over hot.
                    back = !Enabled ? colors.XPTaskBarDisabledHeaderBackColor : hot ? colors.XPTaskBarHeaderHoverbackColor : colors.XPTaskBarHeaderBackColor;
                    fore = Enabled ? colors.XPTaskBarHeaderForeColor : colors.XPTaskBarDisabledHeaderForeColor;
                    arrow = Enabled ? colors.XPTaskBarExpanderButtonArrowColor : colors.XPTaskBarDisabledExpanderButtonArrowColor;
                }
                FillBackground(g, ProvideHeaderBackgroundBrush, header, back);
                TextRenderer.DrawText(g, Text, HeaderFont, text, fore, TextFlags(mirrored));
                if (showCollapseButton)
                {
                    DrawChevron(g, button, arrow);
                }
            }

            foreach (XPTaskBarCustomButton custom in customButtons)
            {
                Image image = custom.IsMouseOver ? custom.MouseOverImage : custom.ButtonImage;
                if (!custom.IsVisible || image == null)
                {
                    continue;
                }
                // A button is drawn greyed when it or the box is disabled.
                if (custom.IsEnabled && Enabled)
                {
                    g.DrawImage(image, custom.Bounds);
                }
                else
                {
                    ControlPaint.DrawImageDisabled(g, image, custom.Bounds.X, custom.Bounds.Y, Color.Transparent);
                }
            }
        }

        /// <summary>
        /// Two strokes pointing up while the box is expanded (a click collapses it), down while it
        /// is collapsed.
        /// </summary>
        private void DrawChevron(Graphics g, Rectangle bounds, Color color)
        {
            // Example with the centre at (cx, cy): collapsed, strokes start at cy − 3 and cy + 1
            // with tips 3 px lower (cy, cy + 4); expanded, they start at cy + 1 and cy − 3 with
            // tips 3 px higher (cy − 2, cy − 6). Each stroke spans 8 px across.
            int cx = bounds.X + bounds.Width / 2;
            int cy = bounds.Y + bounds.Height / 2;
            // The smoothing mode is restored afterwards, so later drawing on the same Graphics is
            // not antialiased.
            SmoothingMode mode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen pen = new Pen(color, 2f))
            {
                for (int offset = -3; offset <= 1; offset += 4)
                {
                    int y = collapsed ? cy + offset : cy - offset - 2;
                    int tip = collapsed ? y + 3 : y - 3;
                    g.DrawLines(pen, new[] { new Point(cx - 4, y), new Point(cx, tip), new Point(cx + 4, y) });
                }
            }
            g.SmoothingMode = mode;
        }

        private void DrawItem(Graphics g, XPTaskBarItem item, XPTaskBarRenderer colors, bool themed)
        {
            // A row draws as enabled only when both the item and the box are enabled, and only
            // then can it be hot.
            bool enabled = item.Enabled && Enabled;
            bool hot = item == hotItem && enabled;
            Rectangle bounds = item.Bounds;
            bool mirrored = RightToLeft == RightToLeft.Yes;
            // The filled highlight is used only with a colour table; without one, the hot row
            // shows in HotFont instead.
            if (hot && colors != null)
            {
                using (SolidBrush brush = new SolidBrush(colors.XPTaskBarHighlightedItemBackColor))
                using (Pen pen = new Pen(colors.XPTaskBarHighlightedItemBorderColor))
                {
                    g.FillRectangle(brush, bounds);
                    g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                }
            }

            // The image sits 3 px into the row, centred vertically, and the text starts 4 px after
            // it. Example: row X 6, 16 px image: image X 9, text X 6 + 23 = 29, text width row
            // width − 23.
            int x = ItemPadding;
            if (item.Image != null)
            {
                Rectangle image = new Rectangle(bounds.X + x, bounds.Y + (bounds.Height - item.Image.Height) / 2, item.Image.Width, item.Image.Height);
                // The image and text rectangles are mirrored separately; the row itself is
                // symmetric (6 px on each side), so it needs no mirroring.
                image = Mirror(image);
                if (enabled)
                {
                    g.DrawImage(item.Image, image);
                }
                else
                {
                    ControlPaint.DrawImageDisabled(g, item.Image, image.X, image.Y, Color.Transparent);
                }
                x += item.Image.Width + 4;
            }
            Rectangle text = Mirror(new Rectangle(bounds.X + x, bounds.Y, Math.Max(0, bounds.Width - x), bounds.Height));
            if (themed)
            {
                ThemedDrawing.DrawBarText(g, item.Text, text, false, hot, mirrored, false);
                return;
            }
            Color fore = colors == null ? (enabled ? ForeColor : SystemColors.GrayText) : (enabled ? colors.XPTaskBarItemForeColor : colors.XPTaskBarDisabledItemForeColor);
            TextRenderer.DrawText(g, item.Text, hot && colors == null ? HotFont : Font, text, fore, TextFlags(mirrored));
        }

        private static TextFormatFlags TextFlags(bool mirrored)
        {
            // One line, cut with an ellipsis, with '&' shown as is. RightToLeft adds right
            // alignment and right-to-left reading.
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            return mirrored ? flags | TextFormatFlags.Right | TextFormatFlags.RightToLeft : flags;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The tooltip and cached fonts belong to the box; themedDrawing is released in
                // OnHandleDestroyed instead.
                toolTip.Dispose();
                if (headerFont != null)
                {
                    headerFont.Dispose();
                }
                if (hotFont != null)
                {
                    hotFont.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}

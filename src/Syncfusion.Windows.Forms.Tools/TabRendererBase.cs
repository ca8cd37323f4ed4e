using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Lays out and draws one tab of a tab panel: its background, borders, image, text and close
    /// button, in the colours of its panel (or of the defaults of its style, registered with
    /// <see cref="TabRendererFactory"/>) and of the control's theme.
    /// </summary>
    public abstract class TabRendererBase : ITabRenderer
    {
        #region Fields

        /// <summary>
        /// The control the tab is on.
        /// </summary>
        protected ITabControl parent;

        /// <summary>
        /// The panel the tab is on.
        /// </summary>
        protected ITabPanelRenderer panelRenderer;

        /// <summary>
        /// Where the text was drawn last.
        /// </summary>
        protected RectangleF m_rectText = RectangleF.Empty;

        /// <summary>
        /// Where the close button was drawn last.
        /// </summary>
        protected Rectangle m_lastCloseButtonBounds = Rectangle.Empty;

        private const int TextPadding = 6;
        private GraphicsState savedState;

        #endregion

        /// <summary>
        /// Initializes the renderer of a tab of the control's panel.
        /// </summary>
        protected TabRendererBase(ITabControl parent, ITabPanelRenderer panelRenderer)
        {
            this.parent = parent;
            this.panelRenderer = panelRenderer;
        }

        #region Properties

        /// <summary>
        /// The tab drawn.
        /// </summary>
        public ITabData TabData { get; set; }

        public RectangleF Bounds { get; set; }

        public TabAlignment TabAlignment { get; set; }

        public bool Visible { get; set; }

        /// <summary>
        /// Whether the mouse is over the tab.
        /// </summary>
        public bool HotTrack { get; set; }

        /// <summary>
        /// Whether the mouse is over the tab's close button.
        /// </summary>
        public bool HitCloseButton { get; set; }

        /// <summary>
        /// Whether the tab's close button is pressed.
        /// </summary>
        public bool CloseButtonClicked { get; set; }

        /// <summary>
        /// The side of the close button's cross.
        /// </summary>
        protected int CloseButtonSize
        {
            get { return (int)DpiAware.LogicalToDeviceUnits(8f); }
        }

        /// <summary>
        /// The room the close button takes beside the text.
        /// </summary>
        protected int CloseButtonWidth
        {
            get { return CloseButtonSize + 4; }
        }

        /// <summary>
        /// The room between the text and the close button.
        /// </summary>
        protected int CloseButtonPadding
        {
            get { return 4; }
        }

        /// <summary>
        /// How far the close button is moved from where the layout puts it.
        /// </summary>
        protected virtual Point CorrectCloseButtonPosition
        {
            get { return Point.Empty; }
        }

        /// <summary>
        /// The background of the hovered close button when the control has no theme colours.
        /// </summary>
        protected virtual Color CloseButtonBackColor
        {
            get { return SystemColors.ControlLight; }
        }

        /// <summary>
        /// Whether the tab shows its close button.
        /// </summary>
        protected bool ShowCloseButton
        {
            get { return GetCloseButtonVisibility(); }
        }

        /// <summary>
        /// The defaults of the look of this renderer's style.
        /// </summary>
        protected ITabDefaultProperties Extender
        {
            get { return TabRendererFactory.GetRegisteredExtender(GetType()); }
        }

        private ITabPanelData PanelData
        {
            get { return panelRenderer != null ? panelRenderer.TabPanelData : null; }
        }

        /// <summary>
        /// Whether the tab is the selected one of its panel.
        /// </summary>
        protected bool IsSelected
        {
            get
            {
                ITabPanelData data = PanelData;
                return data != null && data.SelectedIndex >= 0 && data.SelectedIndex < data.TabsData.Count && data.TabsData[data.SelectedIndex] == TabData;
            }
        }

        #endregion

        #region Layout

        /// <summary>
        /// The room the tab asks for.
        /// </summary>
        public SizeF GetPreferredSize(Graphics g)
        {
            return GetItemPreferredSize(g);
        }

        /// <summary>
        /// The room the text (in the larger of the active and inactive fonts), the image and the
        /// close button take, with padding.
        /// </summary>
        protected virtual SizeF GetItemPreferredSize(Graphics g)
        {
            string text = TabData.Text.Length > 0 ? TabData.Text : "X";
            SizeF inactive = g.MeasureString(text, GetTabFont(false));
            SizeF active = g.MeasureString(text, GetTabFont(true));
            SizeF size = new SizeF(Math.Max(inactive.Width, active.Width), Math.Max(inactive.Height, active.Height));
            if (TabData.Text.Length == 0)
            {
                size.Width = 0;
            }
            if (TabData.Image != null)
            {
                size.Width += TabData.Image.Width + 2;
                size.Height = Math.Max(size.Height, TabData.Image.Height);
            }
            if (GetCloseButtonVisibility())
            {
                size.Width += CloseButtonWidth + CloseButtonPadding;
            }
            return CorrectPreferredSize(size);
        }

        /// <summary>
        /// The content size with the padding around it.
        /// </summary>
        protected virtual SizeF CorrectPreferredSize(SizeF size)
        {
            SizeF overlap = GetOverlapSize(PanelData != null ? PanelData.TabSize : Size.Empty);
            return new SizeF((float)Math.Ceiling(size.Width + TextPadding * 2 + overlap.Width), (float)Math.Ceiling(size.Height + TextPadding));
        }

        /// <summary>
        /// How much neighbouring tabs of this style overlap.
        /// </summary>
        protected SizeF GetOverlapSize(SizeF tabSize)
        {
            ITabDefaultProperties extender = Extender;
            return extender != null ? extender.GetOverlapSize(tabSize) : SizeF.Empty;
        }

        /// <summary>
        /// The font of the tab: the active font for the selected tab, the panel's for the others,
        /// else the defaults of the style.
        /// </summary>
        protected Font GetTabFont(bool selected)
        {
            ITabPanelData data = PanelData;
            ITabDefaultProperties extender = Extender;
            if (selected)
            {
                if (data != null && data.ActiveTabFont != null)
                {
                    return data.ActiveTabFont;
                }
                if (extender != null && data != null)
                {
                    return extender.DefaultActiveTabFont(data, parent);
                }
            }
            else if (extender != null && data != null)
            {
                return extender.DefaultInactiveTabFont(data, parent);
            }
            return data != null && data.Font != null ? data.Font : Control.DefaultFont;
        }

        /// <summary>
        /// Whether the close button shows: on every tab, or on the selected one only.
        /// </summary>
        protected bool GetCloseButtonVisibility()
        {
            ITabPanelData data = PanelData;
            return data != null && data.ShowTabCloseButton && (!data.ShowCloseButtonForActiveTabOnly || IsSelected);
        }

        /// <summary>
        /// The bounds the tab is drawn in.
        /// </summary>
        protected RectangleF GetCurrentBounds()
        {
            return Bounds;
        }

        /// <summary>
        /// The bounds reach one pixel further toward the pages, over the panel's edge.
        /// </summary>
        protected virtual RectangleF CorrectBounds(RectangleF bounds)
        {
            switch (TabAlignment)
            {
                case TabAlignment.Top:
                    bounds.Height += 1;
                    break;
                case TabAlignment.Bottom:
                    bounds.Y -= 1;
                    bounds.Height += 1;
                    break;
                case TabAlignment.Left:
                    bounds.Width += 1;
                    break;
                case TabAlignment.Right:
                    bounds.X -= 1;
                    bounds.Width += 1;
                    break;
            }
            return bounds;
        }

        /// <summary>
        /// The part of the tab inside its borders, less the overlap with its neighbours.
        /// </summary>
        protected virtual RectangleF GetInteriorBounds(RectangleF bounds, bool selected)
        {
            SizeF overlap = GetOverlapSize(PanelData != null ? PanelData.TabSize : Size.Empty);
            RectangleF interior = RectangleF.Inflate(bounds, -(2 + overlap.Width / 2), -2);
            if (!selected)
            {
                interior.Offset(0, TabAlignment == TabAlignment.Bottom ? -1 : 1);
            }
            return interior;
        }

        /// <summary>
        /// The close button at the end of the interior, centred across it.
        /// </summary>
        protected RectangleF GetCloseButtonBounds(DrawTabEventArgs e)
        {
            Rectangle interior = e.BoundsInterior;
            float size = CloseButtonSize;
            bool mirrored = NeedMirroredBackground();
            float x = mirrored ? interior.Left + CloseButtonPadding : interior.Right - CloseButtonPadding - size;
            return new RectangleF(x, interior.Top + (interior.Height - size) / 2f, size, size);
        }

        /// <summary>
        /// Whether the point is on the close button as last drawn.
        /// </summary>
        public bool CloseButtonHitTest(Point point)
        {
            Rectangle bounds = m_lastCloseButtonBounds;
            bounds.Inflate(3, 3);
            return ShowCloseButton && bounds.Contains(point);
        }

        /// <summary>
        /// Whether the tab is laid out from right to left.
        /// </summary>
        protected bool NeedMirroredBackground()
        {
            return panelRenderer != null && panelRenderer.IsMirrored;
        }

        #endregion

        #region Drawing

        protected static bool IsSelectedState(DrawItemState state)
        {
            return (state & DrawItemState.Selected) != 0;
        }

        /// <summary>
        /// Draws the tab in its state: background, borders, then interior.
        /// </summary>
        public void Draw(Graphics g, DrawItemState state)
        {
            bool selected = IsSelectedState(state);
            RectangleF bounds = CorrectBounds(GetCurrentBounds());
            RectangleF interior = GetInteriorBounds(bounds, selected);
            Color activeFore, inactiveFore, back;
            GetColors(selected, out activeFore, out inactiveFore, out back);
            int index = PanelData != null ? PanelData.TabsData.IndexOf(TabData) : -1;
            DrawTabEventArgs e = new DrawTabEventArgs(g, GetTabFont(selected), Rectangle.Round(bounds), index, state,
                activeFore, inactiveFore, back, Rectangle.Round(interior),
                new DrawTabEventArgs.DrawDefaultBackground(DrawBackground),
                new DrawTabEventArgs.DrawDefaultBorders(DrawBorders),
                new DrawTabEventArgs.DrawDefaultInterior(DrawInterior));
            e.DrawDefault();
        }

        /// <summary>
        /// The colours of the tab: its theme's, or the panel's, else the defaults of the style.
        /// </summary>
        private void GetColors(bool selected, out Color activeFore, out Color inactiveFore, out Color back)
        {
            ITabPanelData data = PanelData;
            ITabDefaultProperties extender = Extender;
            TabControlAdv control = parent as TabControlAdv;
            if (control != null && control.IsVisualStyleEnabled)
            {
                TabStyleInfo style = control.ThemeStyle.TabStyle;
                bool enabled = control.Enabled && TabData.Enabled;
                activeFore = enabled ? (HotTrack ? style.HoverActiveForeColor : style.ActiveForeColor) : style.DisabledActiveForeColor;
                inactiveFore = enabled ? (HotTrack ? style.HoverInactiveForeColor : style.InactiveForeColor) : style.DisabledForeColor;
                back = selected ? (enabled ? style.ActiveBackColor : style.DisabledActiveBackColor) : (enabled ? style.InactiveBackColor : style.DisabledBackColor);
                return;
            }
            Color defaultFore = extender != null && data != null ? extender.DefaultTabForeColor(data, parent) : SystemColors.ControlText;
            activeFore = data != null && !data.ActiveTabForeColor.IsEmpty ? data.ActiveTabForeColor : defaultFore;
            inactiveFore = data != null && !data.InActiveTabForeColor.IsEmpty ? data.InActiveTabForeColor : defaultFore;
            if (!TabData.Enabled)
            {
                activeFore = inactiveFore = SystemColors.GrayText;
            }
            if (!TabData.UseActiveTabColor && !TabData.TabBackColor.IsEmpty)
            {
                back = TabData.TabBackColor;
            }
            else if (selected)
            {
                back = data != null && !data.ActiveTabColor.IsEmpty ? data.ActiveTabColor : (extender != null && data != null ? extender.DefaultActiveTabColor(data, parent) : SystemColors.Window);
            }
            else
            {
                back = data != null && !data.InactiveTabColor.IsEmpty ? data.InactiveTabColor : (extender != null && data != null ? extender.DefaultInactiveTabColor(data, parent) : SystemColors.Control);
            }
        }

        /// <summary>
        /// The Graphics draws in the control's coordinates: its transform is reset.
        /// </summary>
        protected void ApplyTransform(Graphics g)
        {
            g.ResetTransform();
        }

        /// <summary>
        /// Saves the state of the Graphics and clips it to the bounds, for drawing the tab.
        /// </summary>
        protected void SaveGraphicsState(Graphics g, ref RectangleF bounds)
        {
            savedState = g.Save();
            RectangleF clip = bounds;
            clip.Inflate(1, 1);
            g.IntersectClip(clip);
        }

        /// <summary>
        /// Puts back the state saved by <see cref="SaveGraphicsState"/>.
        /// </summary>
        protected void RestoreGraphicsState(Graphics g)
        {
            if (savedState != null)
            {
                g.Restore(savedState);
                savedState = null;
            }
        }

        /// <summary>
        /// Fills the tab with its background colour.
        /// </summary>
        protected virtual void DrawBackground(DrawTabEventArgs drawItemInfo)
        {
            using (Brush brush = new SolidBrush(drawItemInfo.BackColor))
            {
                drawItemInfo.Graphics.FillRectangle(brush, drawItemInfo.Bounds);
            }
        }

        /// <summary>
        /// Draws the tab's outline.
        /// </summary>
        protected abstract void DrawBorders(DrawTabEventArgs drawItemInfo);

        /// <summary>
        /// Draws the image and text, the close button when shown, and the focus frame of a
        /// focused tab.
        /// </summary>
        protected virtual void DrawInterior(DrawTabEventArgs drawItemInfo)
        {
            Graphics g = drawItemInfo.Graphics;
            RectangleF interior = drawItemInfo.BoundsInterior;
            DrawTextAndImage(g, interior, drawItemInfo);
            if (ShowCloseButton)
            {
                DrawCloseButton(g, GetCloseButtonBounds(drawItemInfo), drawItemInfo);
            }
            if ((drawItemInfo.State & DrawItemState.Focus) != 0)
            {
                RectangleF focus = RectangleF.Inflate(m_rectText, 1, 0);
                DrawFocusRect(g, focus, drawItemInfo.ForeColor, drawItemInfo.BackColor);
            }
        }

        /// <summary>
        /// Draws the image at the start of the rectangle and the text after it, leaving room for
        /// the close button; the text's rectangle is kept in <see cref="m_rectText"/>.
        /// </summary>
        protected virtual void DrawTextAndImage(Graphics g, RectangleF rectTextAndImage, DrawTabEventArgs e)
        {
            RectangleF rect = rectTextAndImage;
            bool mirrored = NeedMirroredBackground();
            if (ShowCloseButton)
            {
                float room = CloseButtonWidth + CloseButtonPadding;
                if (mirrored)
                {
                    rect.X += room;
                }
                rect.Width -= room;
            }
            Image image = TabData.Image;
            if (image != null)
            {
                float y = rect.Top + (rect.Height - image.Height) / 2f;
                float x = mirrored ? rect.Right - image.Width : rect.Left;
                if (TabData.Enabled)
                {
                    g.DrawImage(image, x, y, image.Width, image.Height);
                }
                else
                {
                    ControlPaint.DrawImageDisabled(g, image, (int)x, (int)y, e.BackColor);
                }
                if (!mirrored)
                {
                    rect.X += image.Width + 2;
                }
                rect.Width -= image.Width + 2;
            }
            m_rectText = rect;
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                format.FormatFlags = StringFormatFlags.NoWrap;
                format.Trimming = StringTrimming.EllipsisCharacter;
                if (mirrored)
                {
                    format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                }
                DrawText(g, rect, TabData.Text, format, e);
            }
        }

        /// <summary>
        /// Draws the text in the tab's text colour.
        /// </summary>
        protected virtual void DrawText(Graphics g, RectangleF rectText, string text, StringFormat format, DrawTabEventArgs e)
        {
            using (Brush brush = new SolidBrush(e.ForeColor))
            {
                g.DrawString(text, e.Font, brush, rectText, format);
            }
        }

        /// <summary>
        /// Frames the text of the focused tab.
        /// </summary>
        protected virtual void DrawFocusRect(Graphics g, RectangleF focusRect, Color fore, Color back)
        {
            ControlPaint.DrawFocusRectangle(g, Rectangle.Round(focusRect), fore, back);
        }

        /// <summary>
        /// Draws the close button's cross, on a background while the mouse is over it; the
        /// bounds are kept for <see cref="CloseButtonHitTest"/>.
        /// </summary>
        protected virtual void DrawCloseButton(Graphics g, RectangleF closeButtonBounds, DrawTabEventArgs e)
        {
            closeButtonBounds.Offset(CorrectCloseButtonPosition);
            Rectangle bounds = Rectangle.Round(closeButtonBounds);
            if (HitCloseButton)
            {
                Rectangle back = bounds;
                back.Inflate(2, 2);
                using (Brush brush = new SolidBrush(CloseButtonBackColor))
                {
                    g.FillRectangle(brush, back);
                }
            }
            using (Pen pen = new Pen(e.ForeColor, 1.5f))
            {
                g.DrawLine(pen, bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
                g.DrawLine(pen, bounds.Right, bounds.Top, bounds.Left, bounds.Bottom);
            }
            m_lastCloseButtonBounds = bounds;
        }

        #endregion
    }
}

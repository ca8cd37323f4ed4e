using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    /// <summary>
    /// A control that shows a <see cref="Bar"/>: the renderers lay out and draw its items on it.
    /// </summary>
    public interface IBarControl
    {
        /// <summary>
        /// The control the bar is drawn on.
        /// </summary>
        Control GetControl();

        /// <summary>
        /// The bar shown.
        /// </summary>
        Bar Bar { get; }

        /// <summary>
        /// Whether the items run from right to left.
        /// </summary>
        bool IsRightToLeft { get; }

        /// <summary>
        /// Whether the items show 32 by 32 images.
        /// </summary>
        bool LargeIcons { get; }
    }

    /// <summary>
    /// The renderer of a bar, as its item renderers see it.
    /// </summary>
    public interface IBarRenderer
    {
        /// <summary>
        /// The control the bar is shown on.
        /// </summary>
        IBarControl GetBarControl();
    }

    /// <summary>
    /// Lays out and draws one item of a bar.
    /// </summary>
    public interface IBarItemRenderer
    {
        /// <summary>
        /// The item drawn.
        /// </summary>
        BarItem BarItem { get; }

        /// <summary>
        /// The room the item asks for.
        /// </summary>
        SizeF GetPreferredSize(IGraphicsProvider gp);

        /// <summary>
        /// Whether the item is centred in a row higher than itself.
        /// </summary>
        bool NeedCenterVAlign { get; }

        /// <summary>
        /// Where the item is drawn, in the bar control's client coordinates.
        /// </summary>
        RectangleF Bounds { get; set; }

        /// <summary>
        /// Whether the item fits and is drawn.
        /// </summary>
        bool Visible { get; set; }
    }

    /// <summary>
    /// What an item renderer draws on.
    /// </summary>
    public class DrawToolbarItemEventArgs : EventArgs
    {
        private readonly Graphics graphics;
        private readonly Rectangle bounds;

        /// <summary>
        /// Initializes the arguments of a drawing of the item in the bounds.
        /// </summary>
        public DrawToolbarItemEventArgs(Graphics graphics, Rectangle bounds)
        {
            this.graphics = graphics;
            this.bounds = bounds;
        }

        /// <summary>
        /// The Graphics to draw with.
        /// </summary>
        public Graphics Graphics
        {
            get { return graphics; }
        }

        /// <summary>
        /// The bounds of the item.
        /// </summary>
        public Rectangle Bounds
        {
            get { return bounds; }
        }
    }

    /// <summary>
    /// Measures with the Graphics of a control.
    /// </summary>
    internal sealed class ControlGraphicsProvider : IGraphicsProvider, IDisposable
    {
        private readonly Graphics graphics;

        public ControlGraphicsProvider(Control control)
        {
            graphics = control.CreateGraphics();
        }

        public Graphics Graphics
        {
            get { return graphics; }
        }

        public void Dispose()
        {
            graphics.Dispose();
        }
    }

    /// <summary>
    /// Lays out and draws the items of the bar of an <see cref="IBarControl"/>, through one item
    /// renderer an item, in the order of the bar's items.
    /// </summary>
    public abstract class BarRenderer : IBarRenderer
    {
        #region Fields

        /// <summary>
        /// The control the bar is shown on.
        /// </summary>
        protected IBarControl parent;

        /// <summary>
        /// The item renderers, one an item of the bar.
        /// </summary>
        protected ArrayList barItemRenderers = new ArrayList();

        /// <summary>
        /// The bounds the items are laid out in.
        /// </summary>
        protected RectangleF tdbounds = RectangleF.Empty;

        /// <summary>
        /// The room around the items, across and down.
        /// </summary>
        protected float padX = 4, padY = 4;

        /// <summary>
        /// The room a separator between groups takes.
        /// </summary>
        protected float separatorAreaX = 6;

        private readonly ArrayList invisibleBarItems = new ArrayList();

        #endregion

        /// <summary>
        /// Initializes the renderer of the bar of the control.
        /// </summary>
        protected BarRenderer(IBarControl parent)
        {
            this.parent = parent;
        }

        #region Properties

        /// <summary>
        /// The bar drawn.
        /// </summary>
        public Bar Bar
        {
            get { return parent.Bar; }
        }

        /// <summary>
        /// The items that do not fit into the bounds.
        /// </summary>
        public IList InvisibleBarItems
        {
            get { return invisibleBarItems; }
        }

        /// <summary>
        /// The item renderers.
        /// </summary>
        public IList BarItemRenderers
        {
            get { return barItemRenderers; }
        }

        /// <summary>
        /// The bounds the items are laid out in; setting them asks for a new layout.
        /// </summary>
        public RectangleF Bounds
        {
            get { return tdbounds; }
            set
            {
                tdbounds = value;
                OnBoundsAffected();
            }
        }

        #endregion

        #region Methods

        public IBarControl GetBarControl()
        {
            return parent;
        }

        /// <summary>
        /// Called when the bounds or the items changed.
        /// </summary>
        protected virtual void OnBoundsAffected()
        {
        }

        /// <summary>
        /// Places the item renderers in the bounds, and tells each whether it fits.
        /// </summary>
        public abstract void ComputeBarItemPositions(IGraphicsProvider gp);

        /// <summary>
        /// The room the bar asks for.
        /// </summary>
        public abstract void GetPreferredSize(IGraphicsProvider gp, ref SizeF preferredSize);

        /// <summary>
        /// Whether the item is shown: a hidden item still shows in the designer when asked.
        /// </summary>
        public bool ShouldDrawVisible(BarItem item, bool showHiddenInDesigner)
        {
            if (item.Visible)
            {
                return true;
            }
            Control control = parent.GetControl();
            return showHiddenInDesigner && control.Site != null && control.Site.DesignMode;
        }

        /// <summary>
        /// Makes one renderer for each item of the bar, keeping those of the items still there.
        /// </summary>
        public void SyncBarItemRenderers()
        {
            ArrayList renderers = new ArrayList();
            foreach (BarItem item in Bar.Items)
            {
                BarItemRenderer renderer = null;
                foreach (BarItemRenderer old in barItemRenderers)
                {
                    if (old.BarItem == item)
                    {
                        renderer = old;
                        break;
                    }
                }
                renderers.Add(renderer ?? CreateBarItemRenderer(item));
            }
            barItemRenderers = renderers;
            OnBoundsAffected();
        }

        /// <summary>
        /// The renderer that draws the item.
        /// </summary>
        protected virtual BarItemRenderer CreateBarItemRenderer(BarItem item)
        {
            BarItemRenderer renderer;
            if (item is StaticBarItem)
            {
                renderer = new StaticBarItemRenderer(this);
            }
            else if (item is ComboBoxBarItem)
            {
                renderer = new ComboBoxItemRenderer(this);
            }
            else if (item is TextBoxBarItem)
            {
                renderer = new TextBoxItemRenderer(this);
            }
            else
            {
                renderer = new BarItemRenderer(this);
            }
            renderer.BarItem = item;
            return renderer;
        }

        /// <summary>
        /// The renderer of the shown item at the point, or null.
        /// </summary>
        public BarItemRenderer HitTest(Point point)
        {
            foreach (BarItemRenderer renderer in barItemRenderers)
            {
                if (renderer.Visible && renderer.Bounds.Contains(point))
                {
                    return renderer;
                }
            }
            return null;
        }

        /// <summary>
        /// Draws the shown items, and a separator before each that begins a group.
        /// </summary>
        public virtual void Draw(Graphics g)
        {
            bool first = true;
            foreach (BarItemRenderer renderer in barItemRenderers)
            {
                if (!renderer.Visible)
                {
                    continue;
                }
                if (!first && Bar.IsGroupBeginning(renderer.BarItem))
                {
                    DrawSeparator(g, renderer.Bounds);
                }
                first = false;
                renderer.Draw(g);
            }
        }

        private void DrawSeparator(Graphics g, RectangleF itemBounds)
        {
            float x = parent.IsRightToLeft ? itemBounds.Right + separatorAreaX / 2 : itemBounds.Left - separatorAreaX / 2;
            using (Pen pen = new Pen(SeparatorColor))
            {
                g.DrawLine(pen, x, itemBounds.Top + 2, x, itemBounds.Bottom - 2);
            }
        }

        /// <summary>
        /// The colour of the lines between groups.
        /// </summary>
        protected virtual Color SeparatorColor
        {
            get
            {
                XPToolBar toolBar = parent as XPToolBar;
                if (toolBar != null && toolBar.IsVisualStyleEnabled)
                {
                    return toolBar.ThemeStyle.BarItemToolBarStyle.SeparatorColor;
                }
                if (toolBar != null && !toolBar.Enabled && toolBar.Renderer != null)
                {
                    return toolBar.Renderer.XPToolBarDisabledSeperatorLineColor;
                }
                return SystemColors.ControlDark;
            }
        }

        #endregion
    }

    /// <summary>
    /// Lays out and draws a button of a bar: its image and text, on a background and in a frame
    /// that show when it is hovered (hot-tracked), pressed (active) or checked.
    /// </summary>
    public class BarItemRenderer : IBarItemRenderer
    {
        /// <summary>
        /// The room above and below the item's content.
        /// </summary>
        public static int PadY = 3;

        /// <summary>
        /// The room between the image and the text, and at the ends of the item.
        /// </summary>
        public static int ImageTextPadding = 4;

        /// <summary>
        /// The renderer of the bar.
        /// </summary>
        protected IBarRenderer parent;

        private BarItem barItem;
        private bool hotTrack;
        private bool active;

        /// <summary>
        /// Initializes the renderer of an item of the bar.
        /// </summary>
        public BarItemRenderer(IBarRenderer parent)
        {
            this.parent = parent;
        }

        #region Properties

        /// <summary>
        /// The item drawn.
        /// </summary>
        public BarItem BarItem
        {
            get { return barItem; }
            set { barItem = value; }
        }

        /// <summary>
        /// Whether the mouse is over the item.
        /// </summary>
        public virtual bool HotTrack
        {
            get { return hotTrack; }
            set { hotTrack = value; }
        }

        /// <summary>
        /// Whether the item is pressed, or its menu is open.
        /// </summary>
        public virtual bool Active
        {
            get { return active; }
            set { active = value; }
        }

        public RectangleF Bounds { get; set; }

        public bool Visible { get; set; }

        public virtual bool NeedCenterVAlign
        {
            get { return true; }
        }

        /// <summary>
        /// The tool bar the item shows in, or null.
        /// </summary>
        private XPToolBar ToolBar
        {
            get { return parent.GetBarControl() as XPToolBar; }
        }

        private bool LargeIcons
        {
            get { return parent.GetBarControl().LargeIcons; }
        }

        #endregion

        #region Layout

        /// <summary>
        /// Whether the item draws an image.
        /// </summary>
        public bool ShouldDrawImage()
        {
            return barItem.Image != null;
        }

        /// <summary>
        /// The room the image, the text and the padding take.
        /// </summary>
        public virtual SizeF GetPreferredSize(IGraphicsProvider gp)
        {
            Size image = barItem.GetImageSizeInternal(LargeIcons);
            Size text = TextRenderer.MeasureText(gp.Graphics, barItem.Text, Font, Size.Empty, TextFormatFlags.SingleLine);
            float width = ImageTextPadding;
            if (ShouldDrawImage())
            {
                width += image.Width + ImageTextPadding;
            }
            if (barItem.Text.Length > 0)
            {
                width += text.Width + ImageTextPadding;
            }
            float height = Math.Max(ShouldDrawImage() ? image.Height : 0, text.Height) + PadY * 2;
            return new SizeF(width, height);
        }

        /// <summary>
        /// The font of the item's text.
        /// </summary>
        protected Font Font
        {
            get { return parent.GetBarControl().GetControl().Font; }
        }

        /// <summary>
        /// The box of an item that holds one (a combo box, a text box): the part of its bounds
        /// after its label, as wide as the item asks at most.
        /// </summary>
        protected static Rectangle GetBoxBounds(Rectangle bounds, int minWidth)
        {
            int width = Math.Min(minWidth, bounds.Width);
            return new Rectangle(bounds.Right - width, bounds.Top + PadY, width - 1, bounds.Height - PadY * 2 - 1);
        }

        /// <summary>
        /// Draws the item's text as the label before its box.
        /// </summary>
        protected void DrawLabel(Graphics g, Rectangle bounds, Rectangle box)
        {
            if (barItem.Text.Length > 0)
            {
                Rectangle label = Rectangle.FromLTRB(bounds.Left + ImageTextPadding, bounds.Top, box.Left - ImageTextPadding, bounds.Bottom);
                TextRenderer.DrawText(g, barItem.Text, Font, label, GetTextColor(), TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.Left);
            }
        }

        #endregion

        #region Mouse

        /// <summary>
        /// Tracks whether the mouse is over the item.
        /// </summary>
        public virtual void OnMouseMove(Point pointMouseMove)
        {
            HotTrack = barItem.Enabled && Bounds.Contains(pointMouseMove);
        }

        #endregion

        #region Drawing

        /// <summary>
        /// Draws the item: background, frame, then image and text.
        /// </summary>
        public void Draw(Graphics g)
        {
            DrawToolbarItemEventArgs e = new DrawToolbarItemEventArgs(g, Rectangle.Round(Bounds));
            bool useThemes = UsesVisualStyle;
            DrawBackground(e, useThemes);
            DrawBorders(e, useThemes);
            DrawInterior(e);
        }

        /// <summary>
        /// Whether the colours come from a visual-style theme of the tool bar or the manager.
        /// </summary>
        private bool UsesVisualStyle
        {
            get
            {
                return (ToolBar != null && ToolBar.IsVisualStyleEnabled) || (barItem.Manager != null && barItem.Manager.IsVisualStyleEnabled);
            }
        }

        private bool Highlighted
        {
            get { return HotTrack || Active || barItem.Checked; }
        }

        /// <summary>
        /// The colour of the background of a highlighted item; the bar's own when not highlighted.
        /// </summary>
        protected virtual Color GetBGColor()
        {
            if (ToolBar != null && ToolBar.IsVisualStyleEnabled)
            {
                return XPToolBarStyleHelper.GetBarItemBackColor(this);
            }
            if (barItem.Manager != null && barItem.Manager.IsVisualStyleEnabled)
            {
                return BarManagerStyleHelper.GetBarItemBackColor(this);
            }
            if (HotTrack && Active)
            {
                return Color.FromArgb(152, 181, 226);
            }
            if (Highlighted)
            {
                return Color.FromArgb(193, 210, 238);
            }
            return Color.Empty;
        }

        protected virtual void DrawBackground(DrawToolbarItemEventArgs drawItemInfo, bool useThemes)
        {
            if (!useThemes && !Highlighted)
            {
                return;
            }
            string office2016 = Office2016Style;
            if (!useThemes && office2016 != null)
            {
                Office2016ColorfulPainter.DrawMenuItemHighlightBackground(drawItemInfo.Graphics, drawItemInfo.Bounds, office2016);
                return;
            }
            Color back = GetBGColor();
            if (!back.IsEmpty)
            {
                using (Brush brush = new SolidBrush(back))
                {
                    drawItemInfo.Graphics.FillRectangle(brush, drawItemInfo.Bounds);
                }
            }
        }

        /// <summary>
        /// Frames a highlighted item.
        /// </summary>
        protected virtual void DrawBorders(DrawToolbarItemEventArgs drawItemInfo, bool useThemes)
        {
            Color border;
            if (useThemes)
            {
                border = ToolBar != null && ToolBar.IsVisualStyleEnabled ? XPToolBarStyleHelper.GetBarItemBorderColor(this) : BarManagerStyleHelper.GetBarItemBorderColor(this);
            }
            else if (Highlighted && ShowHighlightRectangle && Office2016Style == null)
            {
                border = Color.FromArgb(49, 106, 197);
            }
            else
            {
                return;
            }
            Rectangle rect = drawItemInfo.Bounds;
            rect.Width--;
            rect.Height--;
            using (Pen pen = new Pen(border))
            {
                drawItemInfo.Graphics.DrawRectangle(pen, rect);
            }
        }

        private bool ShowHighlightRectangle
        {
            get
            {
                if (ToolBar != null)
                {
                    return ToolBar.ShowHighlightRectangle;
                }
                return barItem.Manager == null || barItem.Manager.ShowHighlightRectangle;
            }
        }

        /// <summary>
        /// The Office 2016 style the bar is drawn in, or null.
        /// </summary>
        private string Office2016Style
        {
            get
            {
                XPToolBar toolBar = ToolBar;
                VisualStyle style = toolBar != null ? toolBar.Style : (barItem.Manager != null ? barItem.Manager.Style : VisualStyle.Default);
                switch (style)
                {
                    case VisualStyle.Office2016Colorful:
                    case VisualStyle.Office2016White:
                    case VisualStyle.Office2016DarkGray:
                    case VisualStyle.Office2016Black:
                        return style.ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// The colour of the item's text.
        /// </summary>
        protected virtual Color GetTextColor()
        {
            XPToolBar toolBar = ToolBar;
            if (toolBar != null && toolBar.IsVisualStyleEnabled)
            {
                return XPToolBarStyleHelper.GetBarItemForeColor(this);
            }
            if (barItem.Manager != null && barItem.Manager.IsVisualStyleEnabled)
            {
                return BarManagerStyleHelper.GetBarItemForeColor(this);
            }
            if (!barItem.Enabled)
            {
                return toolBar != null && toolBar.Renderer != null ? toolBar.Renderer.XPToolBarDisabledBarItemsForeColor : SystemColors.GrayText;
            }
            if (Office2016Style != null)
            {
                Office2016ColorfulPainter painter = new Office2016ColorfulPainter(Office2016Style);
                return Highlighted ? painter.MenuDropDownDForeTextColor : painter.ForeColor;
            }
            return parent.GetBarControl().GetControl().ForeColor;
        }

        /// <summary>
        /// Draws the image and the text.
        /// </summary>
        protected virtual void DrawInterior(DrawToolbarItemEventArgs drawItemInfo)
        {
            Graphics g = drawItemInfo.Graphics;
            Rectangle bounds = drawItemInfo.Bounds;
            bool rtl = parent.GetBarControl().IsRightToLeft;
            int x = rtl ? bounds.Right - ImageTextPadding : bounds.Left + ImageTextPadding;
            if (ShouldDrawImage())
            {
                Size size = barItem.GetImageSizeInternal(LargeIcons);
                int left = rtl ? x - size.Width : x;
                Rectangle imageBounds = new Rectangle(left, bounds.Top + (bounds.Height - size.Height) / 2, size.Width, size.Height);
                if (barItem.Enabled)
                {
                    g.DrawImage(barItem.Image.GetImage(), imageBounds);
                }
                else
                {
                    ControlPaint.DrawImageDisabled(g, barItem.Image.GetImage(), imageBounds.X, imageBounds.Y, Color.Transparent);
                }
                x = rtl ? left - ImageTextPadding : left + size.Width + ImageTextPadding;
            }
            if (barItem.Text.Length > 0)
            {
                int right = rtl ? bounds.Left : bounds.Right;
                Rectangle text = rtl ? Rectangle.FromLTRB(right, bounds.Top, x, bounds.Bottom) : Rectangle.FromLTRB(x, bounds.Top, right, bounds.Bottom);
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | (rtl ? TextFormatFlags.Right | TextFormatFlags.RightToLeft : TextFormatFlags.Left);
                TextRenderer.DrawText(g, barItem.Text, Font, text, GetTextColor(), flags);
            }
        }

        #endregion
    }
}

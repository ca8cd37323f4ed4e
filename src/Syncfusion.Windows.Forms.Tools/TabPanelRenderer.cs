using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The tab panel of a tab control: one renderer a tab, laid out in one row (from
    /// <see cref="FirstVisibleTab"/> on; the tabs that do not fit are left out), drawn over the
    /// panel's background with the selected tab last.
    /// </summary>
    public class TabPanelRenderer : ITabPanelRenderer
    {
        #region Fields

        /// <summary>
        /// The control the panel is on.
        /// </summary>
        protected ITabControl parent;

        /// <summary>
        /// The renderers of the tabs, in the order of the tabs.
        /// </summary>
        protected ArrayList tabRenderersList = new ArrayList();

        /// <summary>
        /// The bounds of the panel.
        /// </summary>
        protected RectangleF tdbounds = RectangleF.Empty;

        private int firstVisibleTab;
        private Type rendererType;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a panel renderer whose control is set by the derived class.
        /// </summary>
        public TabPanelRenderer()
        {
        }

        /// <summary>
        /// Initializes the panel renderer of the control.
        /// </summary>
        public TabPanelRenderer(ITabControl parent)
        {
            this.parent = parent;
        }

        #endregion

        #region Properties

        public ITabPanelData TabPanelData
        {
            get { return parent as ITabPanelData; }
        }

        public RectangleF Bounds
        {
            get { return tdbounds; }
            set { tdbounds = value; }
        }

        public bool IsMirrored
        {
            get { return parent != null && parent.GetControl().RightToLeft == RightToLeft.Yes; }
        }

        public IList Renderers
        {
            get { return tabRenderersList; }
        }

        /// <summary>
        /// The index of the first tab laid out in the row.
        /// </summary>
        public int FirstVisibleTab
        {
            get { return firstVisibleTab; }
            set { firstVisibleTab = Math.Max(0, Math.Min(value, tabRenderersList.Count - 1)); }
        }

        /// <summary>
        /// The defaults of the look of the tabs' style.
        /// </summary>
        protected ITabDefaultProperties Extender
        {
            get { return TabPanelData != null ? TabRendererFactory.GetRegisteredExtender(TabPanelData.TabStyle) : null; }
        }

        public Color TabPanelBackColor
        {
            get
            {
                ITabPanelData data = TabPanelData;
                if (data == null)
                {
                    return SystemColors.Control;
                }
                if (!data.BackColor.IsEmpty)
                {
                    return data.BackColor;
                }
                ITabDefaultProperties extender = Extender;
                return extender != null ? extender.DefaultTabPanelBackgroundColor(data, parent) : parent.GetControl().BackColor;
            }
        }

        #endregion

        #region Methods

        public bool IsBackgroundSolid()
        {
            ITabDefaultProperties extender = Extender;
            return extender == null || extender.IsBackgroundSolid();
        }

        public RectangleF ApplyDrawingTransform(RectangleF bounds, bool toPanel)
        {
            return TabUtils.ApplyTransform(null, TabPanelData.Alignment, bounds, false);
        }

        /// <summary>
        /// The point of the control in the coordinates the tabs are drawn in.
        /// </summary>
        public PointF GetMousePosition(Point point)
        {
            return ApplyDrawingTransform(new RectangleF(point, SizeF.Empty), true).Location;
        }

        /// <summary>
        /// Makes one renderer of the tabs' style for each tab, keeping those of the tabs still there
        /// when the style is the same.
        /// </summary>
        public void SyncRenderers()
        {
            ITabPanelData data = TabPanelData;
            bool sameStyle = rendererType == data.TabStyle;
            rendererType = data.TabStyle;
            ArrayList renderers = new ArrayList();
            foreach (ITabData tab in data.TabsData)
            {
                TabRendererBase renderer = null;
                if (sameStyle)
                {
                    foreach (TabRendererBase old in tabRenderersList)
                    {
                        if (old.TabData == tab)
                        {
                            renderer = old;
                            break;
                        }
                    }
                }
                if (renderer == null)
                {
                    renderer = TabRendererFactory.CreateRenderer(rendererType, parent, this);
                    renderer.TabData = tab;
                }
                renderers.Add(renderer);
            }
            tabRenderersList = renderers;
            FirstVisibleTab = firstVisibleTab;
        }

        /// <summary>
        /// Whether the tab shows in the panel.
        /// </summary>
        protected bool ShouldDrawVisible(ITabData tabData)
        {
            return tabData.TabVisible;
        }

        /// <summary>
        /// Whether the tabs of a top or bottom panel run from right to left.
        /// </summary>
        protected bool GetIsMirroredForVerticalAlignment()
        {
            TabAlignment alignment = TabPanelData.Alignment;
            return IsMirrored && (alignment == TabAlignment.Top || alignment == TabAlignment.Bottom);
        }

        /// <summary>
        /// The size of a tab: the set tab size, where its width or height is not zero, or the
        /// size the tab asks for.
        /// </summary>
        protected virtual SizeF GetTabSize(Graphics g, ITabRenderer renderer)
        {
            ITabPanelData data = TabPanelData;
            if (data.SizeMode == TabSizeMode.Fixed || (data.SizeMode == TabSizeMode.AutoSize && data.TabSize != Size.Empty))
            {
                SizeF size = data.TabSize;
                if (size.Width == 0 || size.Height == 0)
                {
                    SizeF preferred = renderer.GetPreferredSize(g);
                    size = new SizeF(size.Width == 0 ? preferred.Width : size.Width, size.Height == 0 ? preferred.Height : size.Height);
                }
                return size;
            }
            return renderer.GetPreferredSize(g);
        }

        /// <summary>
        /// The height of the highest shown tab.
        /// </summary>
        protected float GetLargestHeight(Graphics g)
        {
            float height = 0;
            foreach (ITabRenderer renderer in tabRenderersList)
            {
                if (ShouldDrawVisible(renderer.TabData))
                {
                    height = Math.Max(height, renderer.GetPreferredSize(g).Height);
                }
            }
            return height;
        }

        /// <summary>
        /// The room the panel asks for: across, the sum of the tabs; down, the highest tab, with
        /// the overlap and the gap above the tabs.
        /// </summary>
        public virtual void GetPreferredSize(Graphics g, ref SizeF preferredSize)
        {
            ITabPanelData data = TabPanelData;
            ITabDefaultProperties extender = Extender;
            SizeF overlap = extender != null ? extender.GetOverlapSize(data.TabSize) : SizeF.Empty;
            float across = overlap.Width;
            float down = 0;
            foreach (ITabRenderer renderer in tabRenderersList)
            {
                if (ShouldDrawVisible(renderer.TabData))
                {
                    SizeF size = GetTabSize(g, renderer);
                    across += size.Width;
                    down = Math.Max(down, size.Height);
                }
            }
            if (down == 0)
            {
                down = (data.Font ?? Control.DefaultFont).Height + 6;
            }
            preferredSize = new SizeF(across, down + overlap.Height + data.AdjustTopGap);
        }

        /// <summary>
        /// Places the tabs in one row along the panel, from <see cref="FirstVisibleTab"/> on; a
        /// tab that does not fit into the room left of the primitive buttons is hidden, as are
        /// those before the first.
        /// </summary>
        public virtual void ComputeTabPositions(Graphics g)
        {
            if (tabRenderersList.Count <= 0)
            {
                return;
            }
            ITabPanelData data = TabPanelData;
            ITabDefaultProperties extender = Extender;
            SizeF overlap = extender != null ? extender.GetOverlapSize(data.TabSize) : SizeF.Empty;
            bool vertical = data.Alignment == TabAlignment.Left || data.Alignment == TabAlignment.Right;
            float reserved = 0;
            TabControlAdv control = parent as TabControlAdv;
            if (control != null && control.TabPrimitivesHost.Visible)
            {
                reserved = vertical ? control.TabPrimitivesHost.Height : control.TabPrimitivesHost.Width;
            }
            float start = (float)Math.Ceiling(overlap.Width / 2);
            float limit = (vertical ? tdbounds.Height : tdbounds.Width) - reserved;
            float height = 0;
            foreach (ITabRenderer renderer in tabRenderersList)
            {
                if (ShouldDrawVisible(renderer.TabData))
                {
                    height = Math.Max(height, GetTabSize(g, renderer).Height);
                }
            }
            if (vertical)
            {
                height = Math.Min(height, tdbounds.Width);
            }

            float[] widths = new float[tabRenderersList.Count];
            float total = 0;
            for (int i = firstVisibleTab; i < tabRenderersList.Count; i++)
            {
                ITabRenderer renderer = (ITabRenderer)tabRenderersList[i];
                if (ShouldDrawVisible(renderer.TabData))
                {
                    widths[i] = vertical ? GetTabSize(g, renderer).Height : GetTabSize(g, renderer).Width;
                    total += widths[i];
                }
            }
            if (data.SizeMode == TabSizeMode.FillToRight && total > 0 && total < limit - start)
            {
                float grow = (limit - start) / total;
                for (int i = 0; i < widths.Length; i++)
                {
                    widths[i] = (float)Math.Floor(widths[i] * grow);
                }
            }

            float x = start;
            bool mirrored = GetIsMirroredForVerticalAlignment();
            for (int i = 0; i < tabRenderersList.Count; i++)
            {
                ITabRenderer renderer = (ITabRenderer)tabRenderersList[i];
                renderer.TabAlignment = data.Alignment;
                if (i < firstVisibleTab || !ShouldDrawVisible(renderer.TabData) || x + widths[i] > limit + 0.5f)
                {
                    renderer.Visible = false;
                    renderer.Bounds = RectangleF.Empty;
                    continue;
                }
                RectangleF bounds;
                switch (data.Alignment)
                {
                    case TabAlignment.Bottom:
                        bounds = new RectangleF(mirrored ? tdbounds.Right - x - widths[i] : tdbounds.Left + x, tdbounds.Top, widths[i], height);
                        break;
                    case TabAlignment.Left:
                        bounds = new RectangleF(tdbounds.Right - height, tdbounds.Top + x, height, widths[i]);
                        break;
                    case TabAlignment.Right:
                        bounds = new RectangleF(tdbounds.Left, tdbounds.Top + x, height, widths[i]);
                        break;
                    default:
                        bounds = new RectangleF(mirrored ? tdbounds.Right - x - widths[i] : tdbounds.Left + x, tdbounds.Bottom - height, widths[i], height);
                        break;
                }
                renderer.Bounds = bounds;
                renderer.Visible = true;
                x += widths[i] - overlap.Width / 2;
            }
        }

        /// <summary>
        /// Whether every shown tab is laid out.
        /// </summary>
        public bool AllTabsShown
        {
            get
            {
                for (int i = 0; i < tabRenderersList.Count; i++)
                {
                    ITabRenderer renderer = (ITabRenderer)tabRenderersList[i];
                    if (ShouldDrawVisible(renderer.TabData) && !renderer.Visible)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Repaints the two tabs (a change of selection).
        /// </summary>
        protected virtual void InvalidateTabs(int tab1, int tab2)
        {
            RectangleF area = RectangleF.Empty;
            foreach (int index in new[] { tab1, tab2 })
            {
                if (index >= 0 && index < tabRenderersList.Count)
                {
                    RectangleF bounds = ((ITabRenderer)tabRenderersList[index]).Bounds;
                    area = area.IsEmpty ? bounds : RectangleF.Union(area, bounds);
                }
            }
            area.Inflate(2, 2);
            parent.OnRepaint(area);
        }

        /// <summary>
        /// Repaints the tabs whose selection changed.
        /// </summary>
        public void OnSelectionChanged(int oldIndex, int newIndex)
        {
            InvalidateTabs(oldIndex, newIndex);
        }

        /// <summary>
        /// The renderer of the shown tab at the point, or null.
        /// </summary>
        public TabRendererBase HitTest(Point point)
        {
            // The selected tab is drawn over its neighbours, so it is tested first.
            int selected = TabPanelData.SelectedIndex;
            if (selected >= 0 && selected < tabRenderersList.Count)
            {
                TabRendererBase renderer = (TabRendererBase)tabRenderersList[selected];
                if (renderer.Visible && renderer.Bounds.Contains(point))
                {
                    return renderer;
                }
            }
            foreach (TabRendererBase renderer in tabRenderersList)
            {
                if (renderer.Visible && renderer.Bounds.Contains(point))
                {
                    return renderer;
                }
            }
            return null;
        }

        /// <summary>
        /// Draws the panel's background and the shown tabs, the selected one last.
        /// </summary>
        public void Draw(Graphics g, bool focused)
        {
            ITabPanelData data = TabPanelData;
            ITabDefaultProperties extender = Extender;
            Rectangle bounds = Rectangle.Round(tdbounds);
            if (extender != null)
            {
                extender.OnPaintPanelBackground(parent, g, TabPanelBackColor, bounds);
            }
            else
            {
                using (Brush brush = new SolidBrush(TabPanelBackColor))
                {
                    g.FillRectangle(brush, bounds);
                }
            }
            int selected = data.SelectedIndex;
            // Overlapping tabs are drawn from the far end, so each lies under the one before it.
            for (int i = tabRenderersList.Count - 1; i >= 0; i--)
            {
                if (i != selected)
                {
                    DrawTab(g, i, false, focused);
                }
            }
            if (selected >= 0 && selected < tabRenderersList.Count)
            {
                DrawTab(g, selected, true, focused);
            }
        }

        private void DrawTab(Graphics g, int index, bool selected, bool focused)
        {
            TabRendererBase renderer = (TabRendererBase)tabRenderersList[index];
            if (!renderer.Visible)
            {
                return;
            }
            DrawItemState state = DrawItemState.None;
            if (selected)
            {
                state |= DrawItemState.Selected;
                if (focused)
                {
                    state |= DrawItemState.Focus;
                }
            }
            if (renderer.HotTrack)
            {
                state |= DrawItemState.HotLight;
            }
            if (!renderer.TabData.Enabled)
            {
                state |= DrawItemState.Disabled;
            }
            renderer.Draw(g, state);
        }

        #endregion
    }
}

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// What a navigation button of the tab panel does.
    /// </summary>
    public enum TabPrimitiveType
    {
        /// <summary>Selects the first tab.</summary>
        FirstTab,
        /// <summary>Selects the previous tab.</summary>
        PreviousTab,
        /// <summary>Scrolls the tabs back by the tabs shown.</summary>
        PreviousPage,
        /// <summary>Scrolls the tabs on by the tabs shown.</summary>
        NextPage,
        /// <summary>Selects the next tab.</summary>
        NextTab,
        /// <summary>Selects the last tab.</summary>
        LastTab,
        /// <summary>Lists the tabs in a menu; a click selects one.</summary>
        DropDown
    }

    /// <summary>
    /// The navigation buttons a tab control shows.
    /// </summary>
    [Flags]
    public enum TabPrimitiveMode
    {
        None = 0,
        FirstTab = 1,
        PreviousTab = 2,
        PreviousPage = 4,
        NextPage = 8,
        NextTab = 16,
        LastTab = 32,
        DropDown = 64
    }

    /// <summary>
    /// A navigation button of the tab panel.
    /// </summary>
    public class CustomTabPrimitive
    {
        /// <summary>
        /// Initializes a button of the type, with its image (or, when null, the image of the
        /// control's primitive button style), background, visibility, the room after it and a name.
        /// </summary>
        public CustomTabPrimitive(TabPrimitiveType type, Image image, Color backColor, bool visible, int spacing, string name)
        {
            Type = type;
            Image = image;
            BackColor = backColor;
            Visible = visible;
            Spacing = spacing;
            Name = name;
        }

        public TabPrimitiveType Type { get; private set; }

        public Image Image { get; set; }

        public Color BackColor { get; set; }

        public bool Visible { get; set; }

        /// <summary>
        /// The room after the button.
        /// </summary>
        public int Spacing { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// The data of a click on a navigation button; a handler may cancel what it does.
    /// </summary>
    public class TabPrimitiveClickEventArgs : CancelEventArgs
    {
        public TabPrimitiveClickEventArgs(CustomTabPrimitive primitive)
        {
            Primitive = primitive;
        }

        /// <summary>
        /// The button clicked.
        /// </summary>
        public CustomTabPrimitive Primitive { get; private set; }

        /// <summary>
        /// What the button does.
        /// </summary>
        public TabPrimitiveType PrimitiveType
        {
            get { return Primitive.Type; }
        }
    }

    /// <summary>
    /// The navigation buttons at the end of a tab control's panel: first, previous and next tab,
    /// previous and next page of tabs, last tab and the menu of all tabs. The tab control draws
    /// them and hands them its mouse; they show while <see cref="Visible"/> is set.
    /// </summary>
    public class TabPrimitivesHost : IDisposable
    {
        private readonly TabControlAdv tabControl;
        private readonly PrimitiveCollection primitives;
        private int hotIndex = -1;
        private ContextMenuStrip dropDown;
        private bool visible;
        private Rectangle bounds;

        internal TabPrimitivesHost(TabControlAdv tabControl)
        {
            this.tabControl = tabControl;
            primitives = new PrimitiveCollection(this);
        }

        /// <summary>
        /// Whether the buttons show; the tabs leave room for them.
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                tabControl.UpdateTabPosition();
            }
        }

        /// <summary>
        /// Where the buttons are, in the tab control.
        /// </summary>
        public Rectangle Bounds
        {
            get { return bounds; }
            internal set { bounds = value; }
        }

        public Size Size
        {
            get { return bounds.Size; }
        }

        public int Width
        {
            get { return bounds.Width; }
        }

        public int Height
        {
            get { return bounds.Height; }
        }

        private void Invalidate()
        {
            tabControl.Invalidate(bounds);
        }

        /// <summary>
        /// The buttons, in the order shown.
        /// </summary>
        public Collection<CustomTabPrimitive> TabPrimitives
        {
            get { return primitives; }
        }

        /// <summary>
        /// The width of one button.
        /// </summary>
        private int ButtonWidth
        {
            get { return (int)DpiAware.LogicalToDeviceUnits(18f); }
        }

        /// <summary>
        /// The width the shown buttons take.
        /// </summary>
        internal int PreferredWidth
        {
            get
            {
                int width = 0;
                foreach (CustomTabPrimitive primitive in primitives)
                {
                    if (primitive.Visible)
                    {
                        width += ButtonWidth + primitive.Spacing;
                    }
                }
                return width;
            }
        }

        private Rectangle GetButtonBounds(int index)
        {
            int x = bounds.Left;
            for (int i = 0; i < primitives.Count; i++)
            {
                if (!primitives[i].Visible)
                {
                    continue;
                }
                if (i == index)
                {
                    return new Rectangle(x, bounds.Top, ButtonWidth, bounds.Height);
                }
                x += ButtonWidth + primitives[i].Spacing;
            }
            return Rectangle.Empty;
        }

        private int IndexAt(Point point)
        {
            for (int i = 0; i < primitives.Count; i++)
            {
                if (GetButtonBounds(i).Contains(point))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Whether the button's action can do something now.
        /// </summary>
        private bool IsEnabled(CustomTabPrimitive primitive)
        {
            int count = tabControl.TabPages.Count;
            int selected = tabControl.SelectedIndex;
            TabPanelRenderer panel = tabControl.Renderer;
            switch (primitive.Type)
            {
                case TabPrimitiveType.FirstTab:
                case TabPrimitiveType.PreviousTab:
                    return selected > 0;
                case TabPrimitiveType.NextTab:
                case TabPrimitiveType.LastTab:
                    return selected >= 0 && selected < count - 1;
                case TabPrimitiveType.PreviousPage:
                    return panel.FirstVisibleTab > 0;
                case TabPrimitiveType.NextPage:
                    return !panel.AllTabsShown;
                default:
                    return count > 0;
            }
        }

        /// <summary>
        /// Hovers the button under the point of the tab control.
        /// </summary>
        internal void OnMouseMove(Point point)
        {
            int index = visible ? IndexAt(point) : -1;
            if (index != hotIndex)
            {
                hotIndex = index;
                Invalidate();
            }
        }

        /// <summary>
        /// Clicks the button under the point of the tab control; false when there is none.
        /// </summary>
        internal bool OnMouseUp(Point point)
        {
            int index = visible ? IndexAt(point) : -1;
            if (index < 0)
            {
                return false;
            }
            PerformClick(primitives[index]);
            return true;
        }

        /// <summary>
        /// Raises the control's TabPrimitiveClick and, unless a handler cancels, does what the
        /// button does.
        /// </summary>
        public void PerformClick(CustomTabPrimitive primitive)
        {
            if (!IsEnabled(primitive))
            {
                return;
            }
            TabPrimitiveClickEventArgs args = new TabPrimitiveClickEventArgs(primitive);
            tabControl.OnTabPrimitiveClick(args);
            if (args.Cancel)
            {
                return;
            }
            int count = tabControl.TabPages.Count;
            int selected = tabControl.SelectedIndex;
            TabPanelRenderer panel = tabControl.Renderer;
            switch (primitive.Type)
            {
                case TabPrimitiveType.FirstTab:
                    tabControl.SelectedIndex = 0;
                    break;
                case TabPrimitiveType.PreviousTab:
                    tabControl.SelectedIndex = selected - 1;
                    break;
                case TabPrimitiveType.NextTab:
                    tabControl.SelectedIndex = selected + 1;
                    break;
                case TabPrimitiveType.LastTab:
                    tabControl.SelectedIndex = count - 1;
                    break;
                case TabPrimitiveType.PreviousPage:
                    panel.FirstVisibleTab = Math.Max(0, panel.FirstVisibleTab - Math.Max(1, tabControl.ShownTabCount));
                    tabControl.UpdateTabPosition();
                    break;
                case TabPrimitiveType.NextPage:
                    panel.FirstVisibleTab += Math.Max(1, tabControl.ShownTabCount);
                    tabControl.UpdateTabPosition();
                    break;
                case TabPrimitiveType.DropDown:
                    ShowDropDown(primitive);
                    break;
            }
            Invalidate();
        }

        private void ShowDropDown(CustomTabPrimitive primitive)
        {
            if (dropDown == null)
            {
                dropDown = new ContextMenuStrip();
            }
            dropDown.Items.Clear();
            for (int i = 0; i < tabControl.TabPages.Count; i++)
            {
                TabPageAdv page = tabControl.TabPages[i];
                int index = i;
                ToolStripMenuItem item = new ToolStripMenuItem(page.Text) { Checked = i == tabControl.SelectedIndex, Enabled = page.Enabled };
                item.Click += (sender, e) => tabControl.SelectedIndex = index;
                dropDown.Items.Add(item);
            }
            Rectangle button = GetButtonBounds(primitives.IndexOf(primitive));
            dropDown.Show(tabControl, new Point(button.Left, button.Bottom));
        }

        /// <summary>
        /// Draws the shown buttons, each in its state: hovered, disabled when its action cannot
        /// act now.
        /// </summary>
        internal void Draw(Graphics g)
        {
            if (!visible)
            {
                return;
            }
            using (Brush back = new SolidBrush(tabControl.Renderer.TabPanelBackColor))
            {
                g.FillRectangle(back, bounds);
            }
            TabControlPrimitiveButtonStyleInfo style = tabControl.ThemeStyle.PrimitiveButtonStyle;
            for (int i = 0; i < primitives.Count; i++)
            {
                CustomTabPrimitive primitive = primitives[i];
                if (!primitive.Visible)
                {
                    continue;
                }
                Rectangle button = GetButtonBounds(i);
                bool enabled = IsEnabled(primitive);
                bool hot = i == hotIndex && enabled;
                Color back = hot ? style.HoverBackColor : primitive.BackColor;
                if (!back.IsEmpty)
                {
                    using (Brush brush = new SolidBrush(back))
                    {
                        g.FillRectangle(brush, button);
                    }
                }
                Image image = primitive.Image ?? GetStyleImage(style, primitive.Type, enabled, hot);
                if (image != null)
                {
                    g.DrawImage(image, button.Left + (button.Width - image.Width) / 2, button.Top + (button.Height - image.Height) / 2, image.Width, image.Height);
                }
                DrawArrow(g, button, primitive.Type, enabled ? (hot ? style.HoverIconForeColor : style.IconForeColor) : style.DisabledIconForeColor);
            }
        }

        private static Image GetStyleImage(TabControlPrimitiveButtonStyleInfo style, TabPrimitiveType type, bool enabled, bool hot)
        {
            switch (type)
            {
                case TabPrimitiveType.FirstTab:
                    return !enabled ? style.DisabledFirstTabImage : hot ? style.FirstTabHoverImage : style.FirstTabImage;
                case TabPrimitiveType.PreviousTab:
                    return !enabled ? style.DisabledPreviousTabImage : hot ? style.PreviousTabHoverImage : style.PreviousTabImage;
                case TabPrimitiveType.PreviousPage:
                    return !enabled ? style.DisabledPreviousPageImage : hot ? style.PreviousPageHoverImage : style.PreviousPageImage;
                case TabPrimitiveType.NextPage:
                    return !enabled ? style.DisabledNextPageImage : hot ? style.NextPageHoverImage : style.NextPageImage;
                case TabPrimitiveType.NextTab:
                    return !enabled ? style.DisabledNextTabImage : hot ? style.NextTabHoverImage : style.NextTabImage;
                case TabPrimitiveType.LastTab:
                    return !enabled ? style.DisabledLastTabImage : hot ? style.LastTabHoverImage : style.LastTabImage;
                default:
                    return !enabled ? style.DisabledDropDownImage : hot ? style.DropDownHoverImage : style.DropDownImage;
            }
        }

        /// <summary>
        /// Draws the button's arrow: one or two chevrons, a bar at the end for first and last, a
        /// triangle for the menu.
        /// </summary>
        private static void DrawArrow(Graphics g, Rectangle bounds, TabPrimitiveType type, Color color)
        {
            int cx = bounds.Left + bounds.Width / 2;
            int cy = bounds.Top + bounds.Height / 2;
            using (Brush brush = new SolidBrush(color))
            using (Pen pen = new Pen(color))
            {
                switch (type)
                {
                    case TabPrimitiveType.DropDown:
                        g.FillPolygon(brush, new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) });
                        break;
                    case TabPrimitiveType.FirstTab:
                    case TabPrimitiveType.PreviousTab:
                    case TabPrimitiveType.PreviousPage:
                        g.FillPolygon(brush, new[] { new Point(cx + 2, cy - 4), new Point(cx + 2, cy + 4), new Point(cx - 2, cy) });
                        if (type == TabPrimitiveType.FirstTab)
                        {
                            g.DrawLine(pen, cx - 4, cy - 4, cx - 4, cy + 4);
                        }
                        else if (type == TabPrimitiveType.PreviousPage)
                        {
                            g.FillPolygon(brush, new[] { new Point(cx - 2, cy - 4), new Point(cx - 2, cy + 4), new Point(cx - 6, cy) });
                        }
                        break;
                    default:
                        g.FillPolygon(brush, new[] { new Point(cx - 2, cy - 4), new Point(cx - 2, cy + 4), new Point(cx + 2, cy) });
                        if (type == TabPrimitiveType.LastTab)
                        {
                            g.DrawLine(pen, cx + 4, cy - 4, cx + 4, cy + 4);
                        }
                        else if (type == TabPrimitiveType.NextPage)
                        {
                            g.FillPolygon(brush, new[] { new Point(cx + 2, cy - 4), new Point(cx + 2, cy + 4), new Point(cx + 6, cy) });
                        }
                        break;
                }
            }
        }

        public void Dispose()
        {
            if (dropDown != null)
            {
                dropDown.Dispose();
                dropDown = null;
            }
        }

        /// <summary>
        /// The buttons; a change lays out the control's tabs again.
        /// </summary>
        private class PrimitiveCollection : Collection<CustomTabPrimitive>
        {
            private readonly TabPrimitivesHost host;

            public PrimitiveCollection(TabPrimitivesHost host)
            {
                this.host = host;
            }

            protected override void InsertItem(int index, CustomTabPrimitive item)
            {
                base.InsertItem(index, item);
                host.tabControl.UpdateTabPosition();
            }

            protected override void RemoveItem(int index)
            {
                base.RemoveItem(index);
                host.tabControl.UpdateTabPosition();
            }

            protected override void SetItem(int index, CustomTabPrimitive item)
            {
                base.SetItem(index, item);
                host.tabControl.UpdateTabPosition();
            }

            protected override void ClearItems()
            {
                base.ClearItems();
                host.tabControl.UpdateTabPosition();
            }
        }
    }
}

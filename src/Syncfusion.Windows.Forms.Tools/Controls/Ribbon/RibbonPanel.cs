using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.Accessibility;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The panel of a ribbon's tab: it lays the tab's groups out side by side, in the order they
    /// were added, each as high as the panel, moved left by <see cref="ScrollPosition"/>.
    /// </summary>
    [ToolboxItem(false)]
    public partial class RibbonPanel : Panel
    {
        private readonly ToolStripTabItem tabItem;
        private int scrollPosition;
        private RibbonPanelMinimizeButtonAccessibility panelAccessible;

        internal RibbonPanel(ToolStripTabItem tabItem)
        {
            this.tabItem = tabItem;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            Dock = DockStyle.Fill;
            Visible = false;
        }

        /// <summary>
        /// Gets the tab the panel belongs to.
        /// </summary>
        [Browsable(false)]
        public ToolStripTabItem TabItem
        {
            get { return tabItem; }
        }

        /// <summary>
        /// Gets or sets how far the groups are scrolled to the left, in pixels.
        /// </summary>
        [DefaultValue(0)]
        public int ScrollPosition
        {
            get { return scrollPosition; }
            set
            {
                if (scrollPosition != value)
                {
                    scrollPosition = value < 0 ? 0 : value;
                    PerformLayout();
                }
            }
        }

        /// <summary>
        /// Gets the accessible object of the panel's minimize button, the panel's last accessible child.
        /// </summary>
        internal AccessibleObject PanelAccessible
        {
            get { return panelAccessible ?? (panelAccessible = new RibbonPanelMinimizeButtonAccessibility(this)); }
        }

        /// <summary>
        /// Gets the minimize button, at the bottom right corner, in client coordinates (empty
        /// outside a ribbon).
        /// </summary>
        internal Rectangle MinimizeButtonRectangle
        {
            get
            {
                RibbonControlAdv ribbon = Parent as RibbonControlAdv;
                if (ribbon == null)
                {
                    return Rectangle.Empty;
                }
                Rectangle glyph = ribbon.MinimizeButtonBounds;
                return new Rectangle(Width - (glyph.Width / 2 + 8), Height - (glyph.Height / 2 + 8 - 1),
                    (int)DpiAware.LogicalToDeviceUnits(25.0f), (int)DpiAware.LogicalToDeviceUnits(15.0f));
            }
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new RibbonPanelAccessibility(this);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            RibbonControlAdv ribbon = Parent as RibbonControlAdv;
            if (ribbon != null && e.Button == MouseButtons.Left && MinimizeButtonRectangle.Contains(e.Location))
            {
                ribbon.SetMinimized(true);
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int x = 2 - scrollPosition;
            int height = ClientSize.Height - 3;
            for (int i = 0; i < Controls.Count; i++)
            {
                Control group = Controls[i];
                if (!group.Visible)
                {
                    continue;
                }
                group.SetBounds(x, 1, group.Width, height);
                x += group.Width + 1;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            PerformLayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Office2016ColorTable colors = RibbonControlAdvHeader.ColorsOf(tabItem.Ribbon);
            using (Pen border = new Pen(colors.RibbonPanelBorderColor))
            {
                e.Graphics.DrawLine(border, 0, Height - 1, Width, Height - 1);
            }
            Rectangle button = MinimizeButtonRectangle;
            if (!button.IsEmpty)
            {
                // An upward chevron: the panel folds up.
                int cx = button.X + button.Width / 2, cy = button.Y + button.Height / 2;
                using (Pen glyph = new Pen(colors.CollapseButtonForeColor, 1.5f))
                {
                    e.Graphics.DrawLines(glyph, new[] { new Point(cx - 4, cy + 2), new Point(cx, cy - 2), new Point(cx + 4, cy + 2) });
                }
            }
        }
    }
}

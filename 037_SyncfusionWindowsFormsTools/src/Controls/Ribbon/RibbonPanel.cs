using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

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
        }
    }
}

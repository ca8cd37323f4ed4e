using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The colour tables of the task bar (<see cref="XPTaskBarRenderer.GetColortable"/>); Default
    /// draws with the boxes' own colours.
    /// </summary>
    public enum XPTaskBarStyle
    {
        Default,
        Office2016Colorful,
        Office2016White,
        Office2016Black,
        Office2016DarkGray
    }

    /// <summary>
    /// A task pane: the <see cref="XPTaskBarBox"/> controls added to it stand one below the other,
    /// as wide as the pane, in the order of its Controls, each as high as its header and, when
    /// expanded, its items. A box that collapses or expands moves the boxes under it; the pane
    /// scrolls when they are higher than it.
    /// </summary>
    public class XPTaskBar : Panel
    {
        private XPTaskBarStyle style = XPTaskBarStyle.Default;
        private int verticalPadding = 12;

        public XPTaskBar()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            AutoScroll = true;
            Padding = new Padding(12);
            Size = new Size(200, 300);
        }

        /// <summary>
        /// Gets or sets the colour table of the pane and its boxes.
        /// </summary>
        [DefaultValue(XPTaskBarStyle.Default)]
        public XPTaskBarStyle Style
        {
            get { return style; }
            set
            {
                if (style != value)
                {
                    style = value;
                    foreach (Control control in Controls)
                    {
                        control.Invalidate();
                    }
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets or sets the space between two boxes.
        /// </summary>
        [DefaultValue(12)]
        public int VerticalPadding
        {
            get { return verticalPadding; }
            set
            {
                verticalPadding = value;
                PerformLayout();
            }
        }

        internal XPTaskBarRenderer ColorTable
        {
            get { return XPTaskBarRenderer.GetColortable(style); }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int width = ClientSize.Width - Padding.Horizontal;
            int y = Padding.Top + AutoScrollPosition.Y;
            int total = Padding.Vertical;
            bool first = true;
            foreach (Control control in Controls)
            {
                XPTaskBarBox box = control as XPTaskBarBox;
                if (box == null || !box.Visible)
                {
                    continue;
                }
                if (!first)
                {
                    y += verticalPadding;
                    total += verticalPadding;
                }
                first = false;
                int height = box.PreferredHeight;
                box.SetBounds(Padding.Left + AutoScrollPosition.X, y, width, height);
                y += height;
                total += height;
            }
            AutoScrollMinSize = new Size(0, total);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            PerformLayout();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            XPTaskBarRenderer colors = ColorTable;
            if (colors == null)
            {
                base.OnPaintBackground(e);
                return;
            }
            using (SolidBrush brush = new SolidBrush(colors.XPTaskBarBackColor))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }
}

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// An item of a ribbon group that lays out items of its own: in columns of
    /// <see cref="RowCount"/> rows, or in one row when <see cref="UseStandardLayout"/> is set.
    /// </summary>
    [ToolboxItem(false)]
    public partial class ToolStripPanelItem : ToolStripControlHost
    {
        private int rowCount = 3;
        private bool useStandardLayout;
        private bool transparent;
        private AccessibleObject accessibility;

        public ToolStripPanelItem()
            : base(new ToolStripInternal())
        {
            Strip.PanelItem = this;
            AutoSize = false;
            Size = new Size(80, 72);
            ApplyLayout();
        }

        internal ToolStripInternal Strip
        {
            get { return (ToolStripInternal)Control; }
        }

        /// <summary>
        /// Gets the items of the panel.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolStripItemCollection Items
        {
            get { return Strip.Items; }
        }

        /// <summary>
        /// Gets or sets the number of rows of a column of items.
        /// </summary>
        [DefaultValue(3)]
        public int RowCount
        {
            get { return rowCount; }
            set
            {
                rowCount = value;
                ApplyLayout();
            }
        }

        /// <summary>
        /// Gets or sets whether the items stand in one row, as on a plain tool strip.
        /// </summary>
        [DefaultValue(false)]
        public bool UseStandardLayout
        {
            get { return useStandardLayout; }
            set
            {
                useStandardLayout = value;
                ApplyLayout();
            }
        }

        /// <summary>
        /// Gets or sets how the items are laid out.
        /// </summary>
        public ToolStripLayoutStyle LayoutStyle
        {
            get { return Strip.LayoutStyle; }
            set { Strip.LayoutStyle = value; }
        }

        /// <summary>
        /// Gets or sets whether the panel shows the background of its group.
        /// </summary>
        [DefaultValue(false)]
        public bool Transparent
        {
            get { return transparent; }
            set
            {
                transparent = value;
                Strip.Invalidate();
            }
        }

        /// <summary>
        /// Gets the accessible object of the panel and its items, as its group lists it.
        /// </summary>
        [Browsable(false)]
        public AccessibleObject ToolStripPanelItemAccessibility
        {
            get { return accessibility ?? (accessibility = new ToolStripPanelItemAccessibility(this)); }
        }

        private void ApplyLayout()
        {
            if (useStandardLayout)
            {
                Strip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
                return;
            }
            Strip.LayoutStyle = ToolStripLayoutStyle.Flow;
            FlowLayoutSettings flow = (FlowLayoutSettings)Strip.LayoutSettings;
            flow.FlowDirection = FlowDirection.TopDown;
            flow.WrapContents = true;
            Strip.PerformLayout();
        }

        /// <summary>
        /// The tool strip inside the panel item that holds its items.
        /// </summary>
        [ToolboxItem(false)]
        public class ToolStripInternal : ToolStrip
        {
            internal ToolStripPanelItem PanelItem;

            public ToolStripInternal()
            {
                GripStyle = ToolStripGripStyle.Hidden;
                Dock = DockStyle.None;
                AutoSize = false;
                CanOverflow = false;
                Padding = Padding.Empty;
                Renderer = new ToolStripEx.GroupRenderer();
            }

            /// <summary>
            /// Lays the items out in columns of the panel item's RowCount rows, top to bottom and
            /// then left to right, unless the panel item uses the standard layout.
            /// </summary>
            protected override void OnLayout(LayoutEventArgs e)
            {
                base.OnLayout(e);
                if (PanelItem == null || PanelItem.UseStandardLayout || PanelItem.RowCount < 1)
                {
                    return;
                }
                int rowHeight = System.Math.Max(1, (Height - Padding.Vertical) / PanelItem.RowCount);
                int x = Padding.Left, row = 0, columnWidth = 0;
                foreach (ToolStripItem item in Items)
                {
                    if (!item.Available)
                    {
                        continue;
                    }
                    if (row == PanelItem.RowCount)
                    {
                        x += columnWidth;
                        row = 0;
                        columnWidth = 0;
                    }
                    Size size = item.Size;
                    SetItemLocation(item, new Point(x + item.Margin.Left, Padding.Top + row * rowHeight + System.Math.Max(0, (rowHeight - size.Height) / 2)));
                    columnWidth = System.Math.Max(columnWidth, size.Width + item.Margin.Horizontal);
                    row++;
                }
                // The panel item is never narrower than its columns of items.
                int width = x + columnWidth + Padding.Right;
                if (PanelItem.Width < width)
                {
                    PanelItem.Width = width;
                }
            }

            protected override void OnParentBackColorChanged(System.EventArgs e)
            {
                base.OnParentBackColorChanged(e);
                if (Parent != null)
                {
                    BackColor = Parent.BackColor;
                }
            }

            protected override void OnParentChanged(System.EventArgs e)
            {
                base.OnParentChanged(e);
                if (Parent != null)
                {
                    BackColor = Parent.BackColor;
                }
            }
        }
    }
}

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Enums;

namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    /// <summary>
    /// A <see cref="TreeViewAdv"/> whose rows are split into <see cref="Columns"/> under a header row:
    /// the first column shows the tree of nodes, each later one a text of the node (the value of the
    /// bound row's column of the same name, or else the node's sub-item for that column). A click on
    /// a header selects its column; with <see cref="ShowCheckBox"/> each node shows a check box.
    /// Bound to a table, it makes a column for each of the table's columns when
    /// <see cref="AutoGenerateColumns"/> is set (the columns that only relate the rows left out).
    /// </summary>
    public class MultiColumnTreeView : TreeViewAdv
    {
        #region Fields

        private const int CheckBoxSize = 13;

        private readonly TreeColumnAdvCollection columns;
        private MultiColumnTreeViewVisualStyle themeStyle;
        private MultiColumnTreeViewRenderer columnRenderer = new MultiColumnTreeViewRenderer();
        private VisualStyle rendererStyle = VisualStyle.Default;
        private bool autoGenerateColumns = true;
        private bool showHeader = true;
        private bool showCheckBox;
        private int selectedColumn = -1;

        #endregion

        #region Constructor

        public MultiColumnTreeView()
        {
            columns = new TreeColumnAdvCollection(this);
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when a click on a header selected another column.
        /// </summary>
        [Category("Behavior")]
        public event TreeColumnSelectedChangedEventHandler SelectedColumnChanged;

        #endregion

        #region Properties

        /// <summary>
        /// The columns, the first one showing the tree.
        /// </summary>
        [Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeColumnAdvCollection Columns
        {
            get { return columns; }
        }

        /// <summary>
        /// The image lists the nodes' image indexes pick from (the index editors find them by these names).
        /// </summary>
        [Category("Appearance"), DefaultValue(null)]
        public ImageList LeftImageList { get; set; }

        [Category("Appearance"), DefaultValue(null)]
        public ImageList RightImageList { get; set; }

        [Category("Appearance"), DefaultValue(null)]
        public ImageList StateImageList { get; set; }

        [Category("Appearance"), DefaultValue(null)]
        public ImageList NodeStateImageList { get; set; }

        /// <summary>
        /// True while the tree has columns.
        /// </summary>
        [Browsable(false)]
        public bool HasColumns
        {
            get { return columns.Count > 0; }
        }

        /// <summary>
        /// Whether binding to a table replaces the columns with one for each column of the table.
        /// </summary>
        [Category("Data"), DefaultValue(true)]
        public bool AutoGenerateColumns
        {
            get { return autoGenerateColumns; }
            set { autoGenerateColumns = value; }
        }

        /// <summary>
        /// Whether the header row is shown.
        /// </summary>
        [Category("Appearance"), DefaultValue(true)]
        public bool ShowHeader
        {
            get { return showHeader; }
            set
            {
                showHeader = value;
                OnNodesChanged();
            }
        }

        /// <summary>
        /// Whether each node shows a check box before its text.
        /// </summary>
        [Category("Appearance"), DefaultValue(false)]
        public bool ShowCheckBox
        {
            get { return showCheckBox; }
            set
            {
                showCheckBox = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The index of the column selected by a click on its header, or -1.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedColumn
        {
            get { return selectedColumn; }
            set
            {
                if (value < -1 || value >= columns.Count)
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                if (selectedColumn == value)
                {
                    return;
                }
                selectedColumn = value;
                Invalidate();
                if (value >= 0 && SelectedColumnChanged != null)
                {
                    SelectedColumnChanged(this, new TreeViewColumnSelectedChangedEventArgs(columns[value], value));
                }
            }
        }

        /// <summary>
        /// The colours the tree's header and columns are drawn in under a visual-style theme; unset
        /// values come from <see cref="MultiColumnTreeViewVisualStyle.DefaultStyle"/>.
        /// </summary>
        [Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new MultiColumnTreeViewVisualStyle ThemeStyle
        {
            get
            {
                if (themeStyle == null)
                {
                    themeStyle = new MultiColumnTreeViewVisualStyle(new MultiColumnTreeViewStyleInfoIdentity(this));
                }
                return themeStyle;
            }
        }

        /// <summary>
        /// The header and column colours of the current <see cref="TreeViewAdv.Style"/>.
        /// </summary>
        internal MultiColumnTreeViewRenderer ColumnRenderer
        {
            get
            {
                if (rendererStyle != Style)
                {
                    rendererStyle = Style;
                    switch (Style)
                    {
                        case VisualStyle.Office2016White:
                            columnRenderer = new Office2016WhiteMultiColumnTreeViewRenderer();
                            break;
                        case VisualStyle.Office2016Black:
                            columnRenderer = new Office2016BlackMultiColumnTreeViewRenderer();
                            break;
                        case VisualStyle.Office2016DarkGray:
                            columnRenderer = new Office2016DarkGrayMultiColumnTreeViewRenderer();
                            break;
                        default:
                            columnRenderer = new MultiColumnTreeViewRenderer();
                            break;
                    }
                }
                return columnRenderer;
            }
        }

        /// <summary>
        /// The height of the header row, 0 while it is hidden or there are no columns.
        /// </summary>
        internal int HeaderHeight
        {
            get { return showHeader && columns.Count > 0 ? ItemHeight + 4 : 0; }
        }

        internal override int RowsTop
        {
            get { return HeaderHeight; }
        }

        internal override int CheckBoxWidth
        {
            get { return showCheckBox ? CheckBoxSize + 3 : 0; }
        }

        #endregion

        #region Columns and binding

        /// <summary>
        /// Called by the columns when one was added or removed.
        /// </summary>
        internal void OnColumnsChanged()
        {
            if (selectedColumn >= columns.Count)
            {
                selectedColumn = -1;
            }
            OnNodesChanged();
        }

        /// <summary>
        /// With <see cref="AutoGenerateColumns"/>, makes the columns of the bound table (the display
        /// column first, the relating columns left out) before the nodes are built.
        /// </summary>
        public override void RefreshBinding()
        {
            DataView dataView = GetSourceList(DataSource) as DataView;
            if (autoGenerateColumns && dataView != null)
            {
                columns.Clear();
                DataTable table = dataView.Table;
                if (table.Columns.Contains(DisplayMember))
                {
                    columns.Add(new TreeColumnAdv(DisplayMember));
                }
                foreach (DataColumn column in table.Columns)
                {
                    if (column.ColumnName != DisplayMember && column.ColumnName != ParentMember && column.ColumnName != ChildMember)
                    {
                        columns.Add(new TreeColumnAdv(column.ColumnName));
                    }
                }
            }
            base.RefreshBinding();
        }

        /// <summary>
        /// The text a node shows in a column after the first: the value of its row's column of the
        /// column's name, else its sub-item for the column.
        /// </summary>
        public string GetCellText(TreeNodeAdv node, int columnIndex)
        {
            if (columnIndex == 0)
            {
                return node.Text;
            }
            if (columnIndex < 0 || columnIndex >= columns.Count)
            {
                throw new ArgumentOutOfRangeException("columnIndex");
            }
            DataRow row = node.Data as DataRow;
            string name = columns[columnIndex].Text;
            if (row != null && row.RowState != DataRowState.Detached && row.RowState != DataRowState.Deleted && row.Table.Columns.Contains(name))
            {
                return row[name].ToString();
            }
            return columnIndex - 1 < node.SubItems.Count ? node.SubItems[columnIndex - 1].Text : string.Empty;
        }

        /// <summary>
        /// The bounds of a column's header.
        /// </summary>
        internal Rectangle GetColumnBounds(int columnIndex)
        {
            int x = 0;
            for (int i = 0; i < columnIndex; i++)
            {
                x += columns[i].Width;
            }
            return new Rectangle(x, 0, columns[columnIndex].Width, HeaderHeight);
        }

        private Rectangle CheckBoxBounds(TreeNodeAdv node, int top)
        {
            return new Rectangle(TextLeft(node) - CheckBoxWidth, top + (ItemHeight - CheckBoxSize) / 2, CheckBoxSize, CheckBoxSize);
        }

        #endregion

        #region Mouse

        /// <summary>
        /// A click on a header selects its column; a click on a check box checks or unchecks its node.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Y < HeaderHeight)
            {
                for (int i = 0; i < columns.Count; i++)
                {
                    if (GetColumnBounds(i).Contains(e.Location))
                    {
                        SelectedColumn = i;
                        break;
                    }
                }
            }
            else if (e.Button == MouseButtons.Left && showCheckBox)
            {
                TreeNodeAdv node = GetNodeAtPoint(e.X, e.Y);
                if (node != null && node.Enabled)
                {
                    int top = GetNodeBounds(node).Top;
                    if (CheckBoxBounds(node, top).Contains(e.Location))
                    {
                        node.Checked = !node.Checked;
                    }
                }
            }
            base.OnMouseDown(e);
        }

        #endregion

        #region Drawing

        private Color SubItemForeColor(TreeNodeAdv node)
        {
            return IsVisualStyleEnabled ? MultiColumnTreeViewHelper.GetTreeNodeAdvForeColor(node, this) : NodeForeColor(node);
        }

        private Color SubItemBackColor(TreeNodeAdv node)
        {
            return IsVisualStyleEnabled ? MultiColumnTreeViewHelper.GetTreeNodeAdvBackColor(node, this) : NodeBackColor(node);
        }

        /// <summary>
        /// Draws the tree part of the row in the first column, then the node's check box and its
        /// texts in the other columns.
        /// </summary>
        internal override void DrawNode(Graphics g, TreeNodeAdv node, int top)
        {
            if (columns.Count == 0)
            {
                base.DrawNode(g, node, top);
                DrawNodeCheckBox(g, node, top);
                return;
            }
            Region clip = g.Clip;
            g.SetClip(new Rectangle(0, top, columns[0].Width, ItemHeight));
            base.DrawNode(g, node, top);
            DrawNodeCheckBox(g, node, top);
            g.Clip = clip;

            Color fore = SubItemForeColor(node);
            Color back = SubItemBackColor(node);
            int x = columns[0].Width;
            using (Brush brush = !back.IsEmpty && back.A > 0 ? new SolidBrush(back) : null)
            {
                for (int i = 1; i < columns.Count; i++)
                {
                    Rectangle cell = new Rectangle(x, top, columns[i].Width, ItemHeight);
                    if (brush != null)
                    {
                        g.FillRectangle(brush, cell);
                    }
                    cell.Inflate(-2, 0);
                    TextRenderer.DrawText(g, GetCellText(node, i), Font, cell, fore,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                    x += columns[i].Width;
                }
            }
        }

        private void DrawNodeCheckBox(Graphics g, TreeNodeAdv node, int top)
        {
            if (!showCheckBox)
            {
                return;
            }
            MultiColumnTreeViewRenderer renderer = ColumnRenderer;
            using (Brush back = new SolidBrush(renderer.MultiColumnTreeViewCheckBoxTickBackgroundColor))
            {
                MultiColumnTreeViewHelper.DrawCheckBox(g, CheckBoxBounds(node, top), node.Checked ? ButtonState.Checked : ButtonState.Normal,
                    new Size(CheckBoxSize, CheckBoxSize), renderer.MultiColumnTreeViewTickColor, back, renderer.MultiColumnTreeViewCircleBorderColor, 2, this);
            }
        }

        /// <summary>
        /// Draws the rows, then the header row over the top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int height = HeaderHeight;
            if (height == 0)
            {
                return;
            }
            Graphics g = e.Graphics;
            bool themed = IsVisualStyleEnabled;
            MultiColumnTreeViewRenderer renderer = ColumnRenderer;
            Color headerBack = themed ? ThemeStyle.TreeColumnAdvStyle.BackColor : renderer.MultiColumnTreeViewHeaderBackColor;
            Color headerText = themed ? ThemeStyle.TreeColumnAdvStyle.TextColor : (Style == VisualStyle.Default ? ForeColor : renderer.MultiColumnTreeViewDefaultNodeForeColor);
            Color border = themed ? ThemeStyle.TreeColumnAdvStyle.BorderColor : renderer.MultiColumnTreeViewBorderColor;
            Color selectedBorder = themed ? ThemeStyle.TreeColumnAdvStyle.SelectedBorderColor : renderer.MultiColumnTreeViewHeaderHighlightBorderColor;
            using (Brush back = new SolidBrush(headerBack))
            using (Pen line = new Pen(border))
            {
                g.FillRectangle(back, 0, 0, ClientSize.Width, height);
                for (int i = 0; i < columns.Count; i++)
                {
                    Rectangle bounds = GetColumnBounds(i);
                    g.DrawLine(line, bounds.Right - 1, 0, bounds.Right - 1, height - 1);
                    Rectangle text = bounds;
                    text.Inflate(-3, 0);
                    TextRenderer.DrawText(g, columns[i].Text, Font, text, headerText,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                }
                g.DrawLine(line, 0, height - 1, ClientSize.Width, height - 1);
            }
            if (selectedColumn >= 0 && selectedColumn < columns.Count)
            {
                using (Pen highlight = new Pen(selectedBorder))
                {
                    Rectangle bounds = GetColumnBounds(selectedColumn);
                    g.DrawRectangle(highlight, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                }
            }
        }

        #endregion

        #region Theme

        public override string GetControlName(string controlName)
        {
            return "MultiColumnTreeView";
        }

        #endregion
    }
}

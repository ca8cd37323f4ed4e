using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace Syncfusion.UI.Xaml.CellGrid
{
    /// <summary>
    /// The line style of a cell border.
    /// </summary>
    public enum BorderStyle
    {
        Solid,
        Dashed,
        Dotted,
        DashDot,
        DashDotDot
    }

    /// <summary>
    /// A cell border: brush, thickness and line style.
    /// </summary>
    public class Pen
    {
        public Pen(Brush brush, double thickness, BorderStyle style)
        {
            this.Brush = brush;
            this.Thickness = thickness;
            this.Style = style;
        }

        public Brush Brush { get; private set; }

        public double Thickness { get; private set; }

        public BorderStyle Style { get; private set; }

        /// <summary>
        /// The dash pattern of the style, in multiples of the thickness; null for a solid line.
        /// </summary>
        public DoubleCollection DashArray
        {
            get
            {
                switch (Style)
                {
                    case BorderStyle.Dashed:
                        return new DoubleCollection { 3, 1 };
                    case BorderStyle.Dotted:
                        return new DoubleCollection { 1, 1 };
                    case BorderStyle.DashDot:
                        return new DoubleCollection { 3, 1, 1, 1 };
                    case BorderStyle.DashDotDot:
                        return new DoubleCollection { 3, 1, 1, 1, 1, 1 };
                    default:
                        return null;
                }
            }
        }
    }

    /// <summary>
    /// The element that shows one cell. Its template may hold the parts PART_DataBarBorder,
    /// PART_AxisBarLine, PART_IconSetsBorder, PART_SparklineBorder and PART_CommentMark.
    /// </summary>
    public class GridCell : ContentControl
    {
        public GridCell()
        {
            this.DefaultStyleKey = typeof(GridCell);
        }

        public GridCell(ObdeDex grid)
            : this()
        {
            this.Grid = grid;
        }

        public ObdeDex Grid { get; internal set; }

        /// <summary>
        /// The column (cell) this element currently shows.
        /// </summary>
        public GridColumn GridColumn { get; internal set; }

        public int RowIndex { get; set; }

        public int ColumnIndex { get; set; }

        /// <summary>
        /// True when the cell holds a comment; the comment mark shows unless the cell is edited.
        /// </summary>
        public bool HasComment { get; set; }

        public Border PART_DataBarBorder { get; private set; }

        public Line PART_AxisBarLine { get; private set; }

        public Border PART_IconSetsBorder { get; private set; }

        public Border PART_SparklineBorder { get; private set; }

        protected Shape PART_CommentMark { get; private set; }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            PART_DataBarBorder = GetTemplateChild("PART_DataBarBorder") as Border;
            PART_AxisBarLine = GetTemplateChild("PART_AxisBarLine") as Line;
            PART_IconSetsBorder = GetTemplateChild("PART_IconSetsBorder") as Border;
            PART_SparklineBorder = GetTemplateChild("PART_SparklineBorder") as Border;
            PART_CommentMark = GetTemplateChild("PART_CommentMark") as Shape;
            UpdateCellComment(false);
        }

        public void UpdateDataBarBorder(bool visible)
        {
            SetVisible(PART_DataBarBorder, visible);
        }

        public void UpdateAxisBarLine(bool visible)
        {
            SetVisible(PART_AxisBarLine, visible);
        }

        public void UpdatedIconSetsBorder(bool visible)
        {
            SetVisible(PART_IconSetsBorder, visible);
        }

        /// <summary>
        /// Shows the comment mark of a cell with a comment, except while it is edited.
        /// </summary>
        public void UpdateCellComment(bool isEditing)
        {
            SetVisible(PART_CommentMark, HasComment && !isEditing);
        }

        /// <summary>
        /// The cell under a point of this element: the cell that spills its text over this one
        /// when there is one, else this cell.
        /// </summary>
        public RowColumnIndex CheckFloodCell(Point position)
        {
            var column = this.GridColumn;
            if (column != null && column.IsFloodCell)
            {
                var floating = Helpers.GridFloatingCellHelper.GetFloatingCell(column);
                if (floating != null)
                {
                    return floating.CellRowColumnIndex;
                }
            }

            return new RowColumnIndex(RowIndex, ColumnIndex);
        }

        private static void SetVisible(UIElement element, bool visible)
        {
            if (element != null && visible == (element.Visibility == Visibility.Collapsed))
            {
                element.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }

    /// <summary>
    /// A row or column header cell; it is highlighted while its row or column is selected.
    /// </summary>
    public class GridHeaderCell : GridCell
    {
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(GridHeaderCell), new PropertyMetadata(false));

        public GridHeaderCell()
        {
            this.DefaultStyleKey = typeof(GridHeaderCell);
        }

        public GridHeaderCell(ObdeDex grid)
            : base(grid)
        {
            this.DefaultStyleKey = typeof(GridHeaderCell);
        }

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }
    }
}

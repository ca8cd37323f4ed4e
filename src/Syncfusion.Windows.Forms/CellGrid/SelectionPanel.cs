/*
 * Draws the grid's selection on a transparent control laid over the cells and passes mouse input
 * to the visual container beneath it. On each paint it walks the selected ranges, fills those
 * larger than one cell with the selection brush and outlines the active range. It then outlines
 * the current cell when there is one and it is not being edited. Mouse down, move, up,
 * double-click and wheel are each forwarded to the container. Until Grid is set, the panel draws
 * nothing and forwards nothing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// The transparent layer over the cells of a <see cref="VisualContainer"/>: draws the selected
    /// ranges and the current cell, hosts the editor of the current cell, and passes the mouse on
    /// to the container below it.
    /// </summary>
    [ToolboxItem(false)]
    public class SelectionPanel : Control
    {
        public SelectionPanel(string name)
        {
            this.Name = name;
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            // With Selectable turned off, the panel does not take focus itself; OnMouseDown gives
            // focus to the container instead.
            this.SetStyle(ControlStyles.Selectable, false);
            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Gets or sets the grid whose selection is drawn.
        /// </summary>
        public ObdeDex Grid { get; set; }

        /// <summary>
        /// The rectangle of a range of cells on the panel (empty when the range is not in view);
        /// the same rectangle is given out.
        /// </summary>
        public Rectangle CalculateSelectedCellsRect(GridRangeInfo range, out Rectangle rectangle)
        {
            // The out parameter is set before the checks, so a null grid or range, or an empty
            // range, returns Rectangle.Empty through both outputs.
            rectangle = Rectangle.Empty;
            if (Grid == null || range == null || range.IsEmpty)
                return rectangle;
            rectangle = Grid.RangeToRect(range);
            return rectangle;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Grid == null)
                return;
            Rectangle clip = Grid.VisualContainer.GetClipRect(ScrollAxis.ScrollAxisRegion.Body, ScrollAxis.ScrollAxisRegion.Body);
            // Fills are intersected with this view, which starts at the panel origin; view sizes
            // of 400 and 300 give Rectangle(0, 0, 400, 300).
            Rectangle view = new Rectangle(0, 0, (int)Grid.ScrollColumns.ViewSize, (int)Grid.ScrollRows.ViewSize);
            foreach (GridRangeInfo selected in Grid.SelectedRanges)
            {
                // The range is passed to ExpandRange with the header counts and the last row and
                // column indices (RowCount - 1, ColumnCount - 1) before it becomes a rectangle.
                GridRangeInfo range = selected.ExpandRange(Grid.HeaderRows, Grid.HeaderColumns, Grid.RowCount - 1, Grid.ColumnCount - 1);
                Rectangle rect = Grid.RangeToRect(range);
                if (rect.IsEmpty)
                    continue;
                // A one-by-one range is not filled, so a single selected cell shows at most an
                // outline.
                if (Grid.SelectionBrush != null && !(range.Height == 1 && range.Width == 1))
                    e.Graphics.FillRectangle(Grid.SelectionBrush, Rectangle.Intersect(rect, view));
                if (Grid.SelectionBorderBrush != null && selected == Grid.SelectedRanges.ActiveRange)
                {
                    // The width and height are each reduced by one so the outline's right and
                    // bottom edges land on the rectangle's last pixel column and row.
                    using (Pen pen = new Pen(Grid.SelectionBorderBrush, 2))
                        e.Graphics.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                }
            }
            // The outline is left out while the current cell is being edited.
            if (Grid.CurrentCell.HasCurrentCell && !Grid.CurrentCell.IsEditing && Grid.SelectionBorderBrush != null)
            {
                Rectangle cell = Grid.GetCellRect(Grid.CurrentCell.RowIndex, Grid.CurrentCell.ColumnIndex);
                if (!cell.IsEmpty)
                {
                    using (Pen pen = new Pen(Grid.SelectionBorderBrush, 2))
                        e.Graphics.DrawRectangle(pen, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (Grid != null)
            {
                // Focus moves to the container before RaiseMouseDown, so the container is already
                // focused when it handles the press.
                if (!Grid.VisualContainer.Focused && !ContainsFocus)
                    Grid.VisualContainer.Focus();
                Grid.VisualContainer.RaiseMouseDown(e);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (Grid != null)
                Grid.VisualContainer.RaiseMouseMove(e);
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (Grid != null)
                Grid.VisualContainer.RaiseMouseUp(e);
            base.OnMouseUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (Grid != null)
                Grid.VisualContainer.RaiseMouseDoubleClick(e);
            base.OnMouseDoubleClick(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (Grid != null)
                Grid.VisualContainer.RaiseMouseWheel(e);
            base.OnMouseWheel(e);
        }
    }
}

/*
 * Lets the user resize grid columns or rows by dragging the edge of a header cell, or set a size
 * by double-clicking it. The abstract GridResizingController holds the drag state and the pointer
 * logic. Its subclasses supply the axis, the header counts, the cursor, which coordinate of a
 * point to use, and how to raise the resizing event and set a size; the column and row controllers
 * bind these to ScrollColumns and ScrollRows. Every change goes through RaiseResizing first, so
 * handlers can cancel it or alter the size. The two controllers share the row controller's
 * CanAllowRowResize flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid.Helpers;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;

namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// Resizes the lines of one axis with the mouse on the header: the cursor changes near the
    /// edge of a line, a drag resizes it, a double-click asks for the best size.
    /// </summary>
    public abstract class GridResizingController
    {
        /// <summary>
        /// The distance given to GetLineNearCorner when looking for a line whose far edge is near
        /// the pointer.
        /// </summary>
        private const int HitTestPrecision = 4;
        private readonly ObdeDex grid;
        /// <summary>
        /// The pointer coordinate and the line size when the drag began; the new size is startSize
        /// plus the distance moved, never below 0. Example: pressed at x 200 on a 64-wide column, a
        /// move to 230 gives 94 and a move to 120 gives 0.
        /// </summary>
        private double dragStart;
        private double startSize;

        protected GridResizingController(ObdeDex grid)
        {
            this.grid = grid;
        }

        protected ObdeDex Grid
        {
            get { return grid; }
        }

        /// <summary>
        /// The line being resized, or null.
        /// </summary>
        public VisibleLineInfo DragLine { get; private set; }

        protected abstract ScrollAxisBase Axis { get; }

        protected abstract ScrollAxisBase OtherAxis { get; }

        protected abstract int HeaderLineCount { get; }

        protected abstract Cursor ResizeCursor { get; }

        protected abstract double PointOf(Point point);

        protected abstract double OtherPointOf(Point point);

        /// <summary>
        /// Asks the handlers about the resize; false when cancelled. The size may be changed.
        /// </summary>
        protected abstract bool RaiseResizing(int lineIndex, ref double size, ResizingReason reason);

        protected abstract void SetLineSize(int lineIndex, double size);

        /// <summary>
        /// The line whose far edge is under the point on the header, or null.
        /// </summary>
        protected VisibleLineInfo HitTest(Point point)
        {
            // The pointer must lie within the first visible line of the other axis, and that line
            // must be a header, so only the header strip reacts; for columns that is the column
            // header row.
            VisibleLinesCollection otherLines = OtherAxis.GetVisibleLines();
            VisibleLineInfo header = otherLines.Count > 0 ? otherLines[0] : null;
            double other = OtherPointOf(point);
            if (header == null || !header.IsHeader || other < header.ClippedOrigin || other > header.ClippedCorner)
                return null;
            VisibleLineInfo line = Axis.GetLineNearCorner(PointOf(point), HitTestPrecision);
            // Lines below HeaderLineCount are header lines themselves and are not resized this
            // way.
            if (line == null || line.LineIndex < HeaderLineCount)
                return null;
            return line;
        }

        public virtual void HandlePointerOperations(GridPointerEventArgs args)
        {
            MouseEventArgs mouse = args.OriginalEventArgs as MouseEventArgs;
            // Events without mouse data are ignored.
            if (mouse == null)
                return;
            Control container = grid.VisualContainer;
            switch (args.Operation)
            {
                case PointerOperation.Move:
                    if (DragLine != null)
                    {
                        // The size changes live on every move of a drag; a move cancelled by the
                        // handlers keeps the old size but does not end the drag.
                        double size = Math.Max(0, startSize + PointOf(mouse.Location) - dragStart);
                        if (RaiseResizing(DragLine.LineIndex, ref size, ResizingReason.PointerMove))
                        {
                            SetLineSize(DragLine.LineIndex, size);
                            grid.InvalidateCells(true);
                        }
                        args.Handled = true;
                    }
                    else if (HitTest(mouse.Location) != null)
                    {
                        container.Cursor = ResizeCursor;
                        args.Handled = true;
                    }
                    else if (container.Cursor == ResizeCursor)
                    {
                        container.Cursor = Cursors.Default;
                    }
                    break;
                case PointerOperation.Pressed:
                    if (mouse.Button != MouseButtons.Left)
                        return;
                    // A press starts a drag only with the left button near a line edge and when
                    // the handlers accept PointerPressed; the size they return is not applied, and
                    // the drag starts from the line's own size.
                    VisibleLineInfo line = HitTest(mouse.Location);
                    if (line == null)
                        return;
                    double pressedSize = line.Size;
                    if (!RaiseResizing(line.LineIndex, ref pressedSize, ResizingReason.PointerPressed))
                        return;
                    DragLine = line;
                    dragStart = PointOf(mouse.Location);
                    startSize = line.Size;
                    args.Handled = true;
                    break;
                case PointerOperation.Released:
                    if (DragLine == null)
                        return;
                    // The drag is ended and the cursor reset before the event, so even a cancelled
                    // release ends the drag; a final size of 0 is reported as Hidden instead of
                    // PointerReleased.
                    double finalSize = Math.Max(0, startSize + PointOf(mouse.Location) - dragStart);
                    int lineIndex = DragLine.LineIndex;
                    DragLine = null;
                    container.Cursor = Cursors.Default;
                    if (RaiseResizing(lineIndex, ref finalSize, finalSize <= 0 ? ResizingReason.Hidden : ResizingReason.PointerReleased))
                    {
                        SetLineSize(lineIndex, finalSize);
                        grid.InvalidateCells(true);
                    }
                    args.Handled = true;
                    break;
                case PointerOperation.DoubleTapped:
                    VisibleLineInfo tapped = HitTest(mouse.Location);
                    if (tapped == null)
                        return;
                    // The line's current size is offered with DoubleTapped and whatever size the
                    // handlers leave is applied, so the line keeps its size unless a handler
                    // changes it.
                    double fit = tapped.Size;
                    if (RaiseResizing(tapped.LineIndex, ref fit, ResizingReason.DoubleTapped))
                    {
                        SetLineSize(tapped.LineIndex, fit);
                        grid.InvalidateCells(true);
                    }
                    args.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Draws the double line that marks hidden lines next to a header cell; true when drawn.
        /// </summary>
        protected bool RenderHiddenBorder(SpreadsheetPaint paint, Rectangle cellRect, int lineIndex, int otherIndex, bool vertical)
        {
            // Draws only in header cells: otherIndex within the header lines of the other axis and
            // lineIndex a body line. It draws only when the next line is hidden, as two lines one
            // pixel either side of the cell's far edge.
            if (otherIndex >= HeaderLineCountOfOther || lineIndex < HeaderLineCount)
                return false;
            LineSizeCollection sizes = Axis.LineSizes;
            if (!sizes.IsHidden(lineIndex + 1))
                return false;
            using (Pen pen = new Pen(Color.FromArgb(100, 100, 100)))
            {
                if (vertical)
                {
                    paint.DrawLine(pen, cellRect.Right - 1, cellRect.Top, cellRect.Right - 1, cellRect.Bottom);
                    paint.DrawLine(pen, cellRect.Right + 1, cellRect.Top, cellRect.Right + 1, cellRect.Bottom);
                }
                else
                {
                    paint.DrawLine(pen, cellRect.Left, cellRect.Bottom - 1, cellRect.Right, cellRect.Bottom - 1);
                    paint.DrawLine(pen, cellRect.Left, cellRect.Bottom + 1, cellRect.Right, cellRect.Bottom + 1);
                }
            }
            return true;
        }

        protected abstract int HeaderLineCountOfOther { get; }
    }

    /// <summary>
    /// Resizes the columns with the mouse on the column header.
    /// </summary>
    public class GridColumnResizingController : GridResizingController
    {
        public GridColumnResizingController(ObdeDex grid)
            : base(grid)
        {
        }

        protected override ScrollAxisBase Axis
        {
            get { return Grid.ScrollColumns; }
        }

        protected override ScrollAxisBase OtherAxis
        {
            get { return Grid.ScrollRows; }
        }

        protected override int HeaderLineCount
        {
            get { return Grid.HeaderColumns; }
        }

        protected override int HeaderLineCountOfOther
        {
            get { return Grid.HeaderRows; }
        }

        protected override Cursor ResizeCursor
        {
            get { return Cursors.VSplit; }
        }

        protected override double PointOf(Point point)
        {
            return point.X;
        }

        protected override double OtherPointOf(Point point)
        {
            return point.Y;
        }

        public override void HandlePointerOperations(GridPointerEventArgs args)
        {
            // The base runs first, so DragLine and the hit test below see the state after this
            // event.
            base.HandlePointerOperations(args);
            // Away from a column edge the moves are handed to the row resizing.
            MouseEventArgs mouse = args.OriginalEventArgs as MouseEventArgs;
            // This only sets the flag to true; the row controller sets it again on its own moves.
            if (args.Operation == PointerOperation.Move && DragLine == null && mouse != null && HitTest(mouse.Location) == null)
                Grid.RowResizingController.CanAllowRowResize = true;
        }

        protected override bool RaiseResizing(int lineIndex, ref double size, ResizingReason reason)
        {
            ResizingColumnsEventArgs e = new ResizingColumnsEventArgs(Grid) { ColumnIndex = lineIndex, Width = size, Reason = reason };
            bool result = Grid.RaiseResizingColumns(e);
            // Handlers may change the width, and the changed value is what gets applied.
            size = e.Width;
            return result;
        }

        protected override void SetLineSize(int lineIndex, double size)
        {
            Grid.SetColumnWidth(lineIndex, lineIndex, size);
        }

        /// <summary>
        /// Marks hidden columns after a column header cell.
        /// </summary>
        public bool RenderHiddenColumnBorder(SpreadsheetPaint paint, Rectangle cellRect, RowColumnIndex cell)
        {
            return RenderHiddenBorder(paint, cellRect, cell.ColumnIndex, cell.RowIndex, true);
        }
    }

    /// <summary>
    /// Resizes the rows with the mouse on the row header.
    /// </summary>
    public class GridRowResizingController : GridResizingController
    {
        public GridRowResizingController(ObdeDex grid)
            : base(grid)
        {
            ResizedRowCollection = new List<int>();
        }

        /// <summary>
        /// Whether the pointer is handed to the row resizing (instead of the column resizing).
        /// </summary>
        public bool CanAllowRowResize { get; set; }

        /// <summary>
        /// The rows whose height was set by hand (they are not fitted to their content).
        /// </summary>
        public List<int> ResizedRowCollection { get; private set; }

        protected override ScrollAxisBase Axis
        {
            get { return Grid.ScrollRows; }
        }

        protected override ScrollAxisBase OtherAxis
        {
            get { return Grid.ScrollColumns; }
        }

        protected override int HeaderLineCount
        {
            get { return Grid.HeaderRows; }
        }

        protected override int HeaderLineCountOfOther
        {
            get { return Grid.HeaderColumns; }
        }

        protected override Cursor ResizeCursor
        {
            get { return Cursors.HSplit; }
        }

        protected override double PointOf(Point point)
        {
            return point.Y;
        }

        protected override double OtherPointOf(Point point)
        {
            return point.X;
        }

        public override void HandlePointerOperations(GridPointerEventArgs args)
        {
            base.HandlePointerOperations(args);
            if (args.Operation == PointerOperation.Move && DragLine == null)
            {
                MouseEventArgs mouse = args.OriginalEventArgs as MouseEventArgs;
                // True only while the pointer is on a row edge in the row header, outside a drag.
                CanAllowRowResize = mouse != null && HitTest(mouse.Location) != null;
            }
        }

        protected override bool RaiseResizing(int lineIndex, ref double size, ResizingReason reason)
        {
            ResizingRowsEventArgs e = new ResizingRowsEventArgs(Grid) { RowIndex = lineIndex, Height = size, Reason = reason };
            bool result = Grid.RaiseResizingRows(e);
            size = e.Height;
            // A row is recorded only once, and only for accepted releases and hides; moves,
            // presses and double-clicks do not record it.
            if (result && (reason == ResizingReason.PointerReleased || reason == ResizingReason.Hidden) && !ResizedRowCollection.Contains(lineIndex))
                ResizedRowCollection.Add(lineIndex);
            return result;
        }

        protected override void SetLineSize(int lineIndex, double size)
        {
            Grid.SetRowHeight(lineIndex, lineIndex, size);
        }

        /// <summary>
        /// Marks hidden rows after a row header cell.
        /// </summary>
        public bool RenderHiddenRowBorder(SpreadsheetPaint paint, Rectangle cellRect, RowColumnIndex cell)
        {
            return RenderHiddenBorder(paint, cellRect, cell.RowIndex, cell.ColumnIndex, false);
        }
    }
}

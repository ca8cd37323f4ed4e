/*
 * Scrolls the grid's body by one line per axis on each tick of a 100 ms timer, while the left
 * button is held and the pointer lies past an edge of the body. HandlePointerOperations records
 * the pointer location and the pressed state on each move, and picks an orientation with
 * GetOrientation. It then starts or stops the timer. OnTick reads that shared state, scrolls rows
 * and columns through the grid's scroll axes, and raises AutoScrollerValueChanged with the lines
 * reached. A release, or a move without the left button, clears the pressed state and stops the
 * timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid.Helpers;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;

namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// Data of the AutoScrollerValueChanged event: the cell reached and the way the view scrolled.
    /// </summary>
    public class AutoScrollerValueChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The row and column are the lines scrolled into view on that tick, or the last visible
        /// body lines where an axis did not move; the four flags tell on which sides of the body
        /// the pointer lay, whether or not that axis scrolled.
        /// </summary>
        public AutoScrollerValueChangedEventArgs(RowColumnIndex rowColumnIndex, bool isLineUp, bool isLineDown, bool isLineLeft, bool isLineRight)
        {
            RowColumnIndex = rowColumnIndex;
            IsLineUp = isLineUp;
            IsLineDown = isLineDown;
            IsLineLeft = isLineLeft;
            IsLineRight = isLineRight;
        }

        public RowColumnIndex RowColumnIndex { get; private set; }

        public bool IsLineUp { get; private set; }

        public bool IsLineDown { get; private set; }

        public bool IsLineLeft { get; private set; }

        public bool IsLineRight { get; private set; }
    }

    /// <summary>
    /// Scrolls the grid while a selection is dragged past the edge of the body, one line per tick
    /// of a timer.
    /// </summary>
    public class GridAutoScroller : IDisposable
    {
        public delegate void AutoScrollerValueChangedEventHandler(object sender, AutoScrollerValueChangedEventArgs args);

        private readonly ObdeDex grid;
        private readonly Timer timer;
        private Point lastPoint;
        private bool isPressed;

        public GridAutoScroller(ObdeDex grid)
        {
            this.grid = grid;
            // The interval sets the scroll rate: at most one line per axis every 100 ms, so about
            // ten lines a second while the pointer stays outside the body.
            timer = new Timer { Interval = 100 };
            timer.Tick += OnTick;
        }

        public event AutoScrollerValueChangedEventHandler AutoScrollerValueChanged;

        /// <summary>
        /// Gets or sets the directions the grid scrolls in.
        /// </summary>
        public AutoScrollOrientation Orientation { get; set; }

        /// <summary>
        /// Only Move and Released are acted on; other operations leave the scrolling as it is.
        /// </summary>
        public void HandlePointerOperations(GridPointerEventArgs args)
        {
            MouseEventArgs mouse = args.OriginalEventArgs as MouseEventArgs;
            switch (args.Operation)
            {
                case PointerOperation.Move:
                    // A move that carries no mouse data, or has no left button held, ends
                    // auto-scrolling, so the timer only runs during a left-button drag.
                    if (mouse == null || mouse.Button != MouseButtons.Left)
                    {
                        Stop();
                        return;
                    }
                    isPressed = true;
                    // OnTick reads lastPoint, so scrolling goes on toward the last seen location
                    // even when the pointer stops moving outside the body.
                    lastPoint = mouse.Location;
                    Orientation = GetOrientation(lastPoint);
                    if (Orientation != AutoScrollOrientation.None)
                        timer.Start();
                    else
                        timer.Stop();
                    break;
                case PointerOperation.Released:
                    Stop();
                    break;
            }
        }

        private void Stop()
        {
            isPressed = false;
            timer.Stop();
        }

        private AutoScrollOrientation GetOrientation(Point point)
        {
            // GetClipPoints gives the start and end of the body along each axis; a point past End
            // always counts, but a point before Start counts only when the scroll bar value is
            // above 0, since the view cannot scroll further back. Example: with body rows from 20
            // to 400 and a scroll bar value of 0, a pointer at Y 10 gives no vertical scrolling.
            DoubleSpan rows = grid.ScrollRows.GetClipPoints(ScrollAxisRegion.Body, false);
            DoubleSpan columns = grid.ScrollColumns.GetClipPoints(ScrollAxisRegion.Body, false);
            bool vertical = point.Y > rows.End || (point.Y < rows.Start && grid.ScrollRows.ScrollBar.Value > 0);
            bool horizontal = point.X > columns.End || (point.X < columns.Start && grid.ScrollColumns.ScrollBar.Value > 0);
            if (vertical && horizontal)
                return AutoScrollOrientation.Both;
            if (vertical)
                return AutoScrollOrientation.Vertical;
            if (horizontal)
                return AutoScrollOrientation.Horizontal;
            return AutoScrollOrientation.None;
        }

        private void OnTick(object sender, EventArgs e)
        {
            // Guards a tick that arrives after Stop, or after the last move set the orientation to
            // None.
            if (!isPressed || Orientation == AutoScrollOrientation.None)
            {
                timer.Stop();
                return;
            }
            DoubleSpan rows = grid.ScrollRows.GetClipPoints(ScrollAxisRegion.Body, false);
            DoubleSpan columns = grid.ScrollColumns.GetClipPoints(ScrollAxisRegion.Body, false);
            bool down = lastPoint.Y > rows.End, up = lastPoint.Y < rows.Start;
            bool right = lastPoint.X > columns.End, left = lastPoint.X < columns.Start;
            // Scrolling starts from the last visible body lines, and an axis that does not scroll
            // reports these indexes in the event.
            int row = grid.ScrollRows.LastBodyVisibleLineIndex;
            int column = grid.ScrollColumns.LastBodyVisibleLineIndex;
            // Anything but Horizontal (Vertical or Both) lets rows scroll; the column block below
            // likewise excludes only Vertical.
            if (Orientation != AutoScrollOrientation.Horizontal)
            {
                if (down)
                {
                    // Down takes the line after the last visible one and scrolls it into view,
                    // bringing one new line in at the bottom.
                    row = grid.ScrollRows.GetNextScrollLineIndex(row);
                    grid.ScrollRows.ScrollInView(row);
                }
                else if (up)
                {
                    // Up steps back from ScrollLineIndex, not from the last visible line, so that
                    // the line before the top one comes into view.
                    row = grid.ScrollRows.GetPreviousScrollLineIndex(grid.ScrollRows.ScrollLineIndex);
                    grid.ScrollRows.ScrollInView(row);
                }
            }
            if (Orientation != AutoScrollOrientation.Vertical)
            {
                if (right)
                {
                    column = grid.ScrollColumns.GetNextScrollLineIndex(column);
                    grid.ScrollColumns.ScrollInView(column);
                }
                else if (left)
                {
                    column = grid.ScrollColumns.GetPreviousScrollLineIndex(grid.ScrollColumns.ScrollLineIndex);
                    grid.ScrollColumns.ScrollInView(column);
                }
            }
            // Raised on every tick that passes the guard, even when neither axis moved.
            if (AutoScrollerValueChanged != null)
                AutoScrollerValueChanged(this, new AutoScrollerValueChangedEventArgs(new RowColumnIndex(row, column), up, down, left, right));
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}

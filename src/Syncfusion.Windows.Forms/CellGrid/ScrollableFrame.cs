using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;

namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// The scrolling area of a <see cref="ObdeDex"/>: holds the row and column scroll axes, keeps
    /// their view size in step with the control size and scrolls them with the mouse wheel.
    /// </summary>
    public class ScrollableFrame : Control
    {
        private ObdeDex grid;
        private ScrollAxisBase scrollRows;
        private ScrollAxisBase scrollColumns;
        private bool isMeasureDirty = true;

        /// <summary>
        /// Number of lines scrolled by one notch of the mouse wheel.
        /// </summary>
        private const int WheelLines = 3;

        public ScrollableFrame(ObdeDex grid)
        {
            this.grid = grid;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            this.scrollRows = new ScrollAxisBase(grid.RowHeights);
            this.scrollColumns = new ScrollAxisBase(grid.ColumnWidths);
            WireEvents();
        }

        /// <summary>
        /// Gets or sets the grid this frame belongs to.
        /// </summary>
        public ObdeDex Grid
        {
            get { return grid; }
            set { grid = value; }
        }

        /// <summary>
        /// Gets the scroll axis of the rows.
        /// </summary>
        public ScrollAxisBase ScrollRows
        {
            get { return scrollRows; }
        }

        /// <summary>
        /// Gets the scroll axis of the columns.
        /// </summary>
        public ScrollAxisBase ScrollColumns
        {
            get { return scrollColumns; }
        }

        /// <summary>
        /// Subscribes to the changes of the scroll axes.
        /// </summary>
        /// <summary>
        /// How far the body is scrolled to the right, in pixels.
        /// </summary>
        public double HorizontalOffset
        {
            get { return ScrollColumns == null ? 0 : ScrollColumns.ScrollBar.Value; }
        }

        /// <summary>
        /// How far the body is scrolled down, in pixels.
        /// </summary>
        public double VerticalOffset
        {
            get { return ScrollRows == null ? 0 : ScrollRows.ScrollBar.Value; }
        }

        protected virtual void WireEvents()
        {
            scrollRows.Changed += OnScrollRows_Changed;
            scrollColumns.Changed += OnScrollColumns_Changed;
        }

        /// <summary>
        /// Unsubscribes from the changes of the scroll axes.
        /// </summary>
        protected virtual void UnWireEvents()
        {
            if (scrollRows != null)
                scrollRows.Changed -= OnScrollRows_Changed;
            if (scrollColumns != null)
                scrollColumns.Changed -= OnScrollColumns_Changed;
        }

        /// <summary>
        /// Called when the row axis changes (scrolled, lines resized, hidden, inserted or removed).
        /// </summary>
        protected virtual void OnScrollRows_Changed(object sender, ScrollChangedEventArgs e)
        {
            InvalidateMeasureInfo();
        }

        /// <summary>
        /// Called when the column axis changes.
        /// </summary>
        protected virtual void OnScrollColumns_Changed(object sender, ScrollChangedEventArgs e)
        {
            InvalidateMeasureInfo();
        }

        /// <summary>
        /// Marks the layout as changed so the next paint measures it again.
        /// </summary>
        public virtual void InvalidateMeasureInfo()
        {
            isMeasureDirty = true;
        }

        /// <summary>
        /// Whether the layout must be measured again.
        /// </summary>
        protected bool IsMeasureDirty
        {
            get { return isMeasureDirty; }
        }

        /// <summary>
        /// Gives the axes the size available to the frame and returns that size.
        /// </summary>
        /// <summary>
        /// Lays the frame out for its size now (not waiting for the next paint).
        /// </summary>
        internal Size MeasureNow(Size availableSize)
        {
            return MeasureOverride(availableSize);
        }

        protected virtual Size MeasureOverride(Size availableSize)
        {
            UpdateAxis(availableSize);
            isMeasureDirty = false;
            return availableSize;
        }

        /// <summary>
        /// Sets the header line counts and the view sizes of both axes.
        /// </summary>
        public virtual void UpdateAxis(Size availableSize)
        {
            if (grid == null)
                return;
            scrollRows.HeaderLineCount = Math.Min(grid.FrozenRows, grid.RowCount);
            scrollColumns.HeaderLineCount = Math.Min(grid.FrozenColumns, grid.ColumnCount);
            scrollRows.ViewSize = availableSize.Height;
            scrollColumns.ViewSize = availableSize.Width;
        }

        /// <summary>
        /// Scrolls the rows down by a few lines.
        /// </summary>
        public virtual void MouseWheelDown()
        {
            ScrollRows.ScrollBar.Value += ScrollRows.DefaultLineSize * WheelLines;
        }

        /// <summary>
        /// Scrolls the rows up by a few lines.
        /// </summary>
        public virtual void MouseWheelUp()
        {
            ScrollRows.ScrollBar.Value -= ScrollRows.DefaultLineSize * WheelLines;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (e.Delta < 0)
                MouseWheelDown();
            else if (e.Delta > 0)
                MouseWheelUp();
            base.OnMouseWheel(e);
        }

        internal void RaiseMouseDoubleClick(MouseEventArgs e)
        {
            OnMouseDoubleClick(e);
        }

        internal void RaiseMouseWheel(MouseEventArgs e)
        {
            OnMouseWheel(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                case Keys.Tab:
                case Keys.Enter:
                case Keys.Escape:
                case Keys.Home:
                case Keys.End:
                case Keys.PageUp:
                case Keys.PageDown:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && grid != null)
                grid.ProcessKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && grid != null)
                grid.ProcessKeyPress(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!Focused && !ContainsFocus)
                Focus();
            base.OnMouseDown(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateAxis(ClientSize);
            InvalidateMeasureInfo();
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UnWireEvents();
                if (scrollRows != null)
                    scrollRows.Dispose();
                if (scrollColumns != null)
                    scrollColumns.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Lets the user move and resize a spreadsheet shape through its GraphicCellControl, by dragging
 * with the mouse or by pressing arrow keys. A press records the shape's left, top, width and
 * height, and the pointer position in grid client coordinates. Each later left-button move adds
 * the pointer's total offset from that press to the recorded bounds, so changes are computed from
 * the press rather than added up move by move. Hit testing against a 6-unit band around the
 * control's edges picks either a resize handle or a drag, and sets the cursor as a side effect.
 * The current control and the gesture state live in fields shared by all handlers, so a press must
 * come before the moves it drives, and a release resets that state.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    using Syncfusion.XlsIO.Implementation.Shapes;
    using System.Drawing;
    using System.Windows.Forms;
    using System;
    using Syncfusion.XlsIO;
    using Syncfusion.Windows.Forms.CellGrid;

    /// <summary>
    /// Resize the shape using the specified resize location.
    /// </summary>
    public class MoveResizeController : System.IDisposable
    {
        #region Fields

        /// <summary>
        /// Graphic object model
        /// </summary>
        private GraphicModel graphicModel;

        /// <summary>
        /// Graphic Shape Control
        /// </summary>
        private GraphicCellControl control;

        /// <summary>
        /// The resize location.
        /// </summary>
        private ResizeLocation resizelocation;

        /// <summary>
        /// The pointer pressed position.
        /// </summary>
        private Point pressedPosition;

        /// <summary>
        /// The pointer last move position
        /// </summary>
        private Point lastPointerMovedPosition;

        /// <summary>
        /// Flag to identify whether it is a grabbed shape or anchor point is clicked
        /// </summary>
        private bool canDrag;

        /// <summary>
        /// Value for hit test precision
        /// </summary>
        private double hitTestPrecision = 6;

        /// <summary>
        /// Original Shape Width
        /// </summary>
        private int shapeWidth;

        /// <summary>
        /// Original Shape Height
        /// </summary>
        private int shapeHeight;

        /// <summary>
        /// Original Shape Top
        /// </summary>
        private int shapeTop;

        /// <summary>
        /// Original Shape Left
        /// </summary>
        private int shapeLeft;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="MoveResizeController"/> class.
        /// </summary>
        /// <param name="graphicModel">The graphic model.</param>
        public MoveResizeController(GraphicModel graphicModel)
        {
            // The model supplies the grid used for coordinate conversion, scrolling and row and
            // column limits, plus the selected-shape list that decides whether a press may start a
            // drag.
            this.graphicModel = graphicModel;
            this.pressedPosition = new Point();
            this.lastPointerMovedPosition = new Point();
            // None means no resize handle is active until a press lands on one.
            this.resizelocation = ResizeLocation.None;
        }

        #region Public Members

        /// <summary>
        /// Called when the pointer is pressed.
        /// </summary>
        /// <param name="control">image Control.</param>
        /// <param name="e">event args</param>
        internal void OnPointerPressed(GraphicCellControl control, MouseEventArgs e)
        {
            // The control is stored first because GetResizeLocation, CanDrag and SetCursor all
            // read this field rather than a parameter.
            this.control = control;
            // The shape is reached through the control's GraphicCell, so the control must already
            // be bound to a cell with a graphic object.
            ShapeImpl shape = control.GraphicCell.GraphicObject.Shape;
            if (shape == null)
            {
                return;
            }

            // These press-time bounds are the base that Resize and Move add pointer offsets to.
            // Move also falls back to them when a shape would pass the last row or column.
            this.shapeWidth = shape.Width;
            this.shapeHeight = shape.Height;
            this.shapeTop = shape.Top;
            this.shapeLeft = shape.Left;

            // e.Location is relative to the control, which is what the edge hit test needs; the
            // pressed position below uses grid coordinates instead.
            Point pointerPos = e.Location;
            // Besides picking the handle, this sets the cursor to match it, or to the arrow when
            // no handle is hit.
            this.resizelocation = this.GetResizeLocation(pointerPos);

            if (this.resizelocation != ResizeLocation.None)
            {
                control.Cursor = Cursors.Cross;
                // The pressed position is taken in grid client coordinates. Later pointer
                // positions are read the same way, so their offsets do not shift as the control
                // itself moves under the pointer.
                this.pressedPosition = this.control.GraphicModel.SpreadsheetGrid.PointToClient(Cursor.Position);
                // Capturing the mouse keeps move events coming to this control while the pointer
                // leaves its bounds during a gesture.
                control.Capture = true;
            }
            else
            {
                // With nothing selected, a press on a text box or rectangle is ignored here, so it
                // neither drags nor captures. Other shape types go on to CanDrag, which always
                // allows them.
                if (this.graphicModel.SelectedShapes.Count == 0)
                {
                    if (shape.ShapeType == XlsIO.ExcelShapeType.TextBox || shape.ShapeType == XlsIO.ExcelShapeType.Rectangle)
                        return;
                }
                // For text boxes and rectangles this is true only near an edge. For example,
                // pressing at (50, 20) on a 100 by 40 box is more than 6 from every edge, so
                // canDrag stays false and the press does nothing further.
                this.canDrag = this.CanDrag(pointerPos, shape);
                if (this.canDrag)
                {
                    this.SetCursor(CursorsType.SizeAll);
                    this.pressedPosition = this.control.GraphicModel.SpreadsheetGrid.PointToClient(Cursor.Position);
                    control.Capture = true;
                }
            }
        }

        /// <summary>
        /// Called when the pointer is released.
        /// </summary>
        /// <param name="control">image control</param>
        /// <param name="e">mouse event args</param>
        internal void OnPointerReleased(GraphicCellControl control, MouseEventArgs e)
        {
            this.control = control;
            // Clearing the gesture state ends both resizing and dragging, so later moves with the
            // button held do nothing until the next press.
            this.canDrag = false;
            this.resizelocation = ResizeLocation.None;
            // A zero point marks that no move has happened yet; OnPointerMoved replaces it with
            // the pressed position on the first move of the next gesture.
            this.lastPointerMovedPosition = new Point(0, 0);
            control.Capture = false;
            this.SetCursor(CursorsType.Arrow);
            // Chart shapes get an extra InvalidateGraphicVisual call with true when the gesture
            // ends, while moves during the gesture pass false.
            if (control.GraphicCell.GraphicObject.Shape.ShapeType == XlsIO.ExcelShapeType.Chart)
            {
                this.graphicModel.InvalidateGraphicVisual(true);
            }
        }

        /// <summary>
        /// Called when the pointer is moved
        /// </summary>
        /// <param name="control">image control</param>
        /// <param name="e">mouse event args</param>
        internal void OnPointerMoved(GraphicCellControl control, MouseEventArgs e)
        {
            this.control = control;
            ShapeImpl shape = control.GraphicCell.GraphicObject.Shape;
            // Unselected shapes ignore the pointer, except lines, which still get hover cursors
            // and can be dragged after a press without being selected.
            if (shape == null || !(control.IsSelected || shape.ShapeType == XlsIO.ExcelShapeType.Line))
            {
                return;
            }

            if (control.IsSelected)
            {
                control.BackColor = Color.Transparent;
            }

            // With the left button down this is an active gesture; otherwise the branch below only
            // updates the hover cursor.
            if (e.Button == MouseButtons.Left)
            {
                if (this.lastPointerMovedPosition == new Point(0, 0))
                {
                    this.lastPointerMovedPosition = this.pressedPosition;
                }

                // The position is read from the screen cursor and converted to grid coordinates,
                // the same space as pressedPosition, instead of being taken from e.Location.
                Point pointerPos = this.graphicModel.SpreadsheetGrid.PointToClient(Cursor.Position);
                // An active handle takes priority over dragging. Both paths compute the new bounds
                // from the press-time values plus the total offset.
                if (this.resizelocation != ResizeLocation.None)
                {
                    this.Resize(pointerPos, shape);
                }
                else
                {
                    if (this.canDrag)
                    {
                        this.Move(pointerPos, shape);
                    }
                }

                // A redraw is requested after every left-button move, even when neither resizing
                // nor dragging changed the shape.
                this.graphicModel.InvalidateGraphicVisual(false);
                this.lastPointerMovedPosition = pointerPos;
            }
            else
            {
                Point pointerPos = e.Location;
                // Called here only for its effect on the cursor. When no handle is hit, the arrow
                // set by this call may be replaced by the move cursor in CanDrag.
                ResizeLocation dragLocation = this.GetResizeLocation(pointerPos);

                if (dragLocation == ResizeLocation.None)
                {
                    // The result is discarded; only the cursor change matters while hovering.
                    this.CanDrag(pointerPos, shape);
                }
            }
        }

        /// <summary>
        /// Called when the pointer is exited
        /// </summary>
        /// <param name="control">image control</param>
        /// <param name="e">mouse event args</param>
        internal void OnPointerExited(GraphicCellControl control, EventArgs e)
        {
            this.control = control;
            // Resets the cursor so a resize or move cursor does not linger after the pointer
            // leaves the control.
            this.SetCursor(CursorsType.Arrow);
        }
        #endregion

        #region Key Handling

        /// <summary>
        /// Handles keydown event which performs move and resize actions using keyboard.
        /// </summary>
        /// <param name="e">previewkeydown event args</param>
        /// <param name="graphicCellControl">graphic cell control</param>
        /// <returns>flag to approve key handling</returns>
        internal bool HandleKeyDown(PreviewKeyDownEventArgs e, GraphicCellControl graphicCellControl)
        {
            Keys keyData = e.KeyCode;

            // Only the four arrow keys are handled; every other key returns false so the caller
            // can process it.
            if (keyData == Keys.Left || keyData == Keys.Up || keyData == Keys.Right || keyData == Keys.Down)
            {
                bool isAlt = Syncfusion.Windows.Forms.CellGrid.SelectionHelper.CheckAltKeyPressed();
                bool isShift = Syncfusion.Windows.Forms.CellGrid.SelectionHelper.CheckShiftKeyPressed();
                // With Alt held, the arrow key is still reported as handled, but the shape is left
                // unchanged.
                if (!isAlt)
                {
                    if (isShift)
                    {
                        this.ResizeUsingKey(e, graphicCellControl);
                    }
                    else
                    {
                        this.MoveUsingKey(e, graphicCellControl);
                    }

                    // A redraw follows either keyboard action.
                    this.graphicModel.InvalidateGraphicVisual(false);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Moves shape using key
        /// </summary>
        /// <param name="e">preview key down event args</param>
        /// <param name="graphicCellControl">graphic cell control</param>
        protected virtual void MoveUsingKey(PreviewKeyDownEventArgs e, GraphicCellControl graphicCellControl)
        {
            ShapeImpl shape = graphicCellControl.GraphicCell.GraphicObject.Shape;
            // Ctrl makes each arrow press move the shape 5 units instead of 1; ResizeUsingKey uses
            // the opposite mapping.
            int step = SelectionHelper.CheckControlKeyPressed() ? 5 : 1;
            Keys keyData = e.KeyCode;
            switch (keyData)
            {
                case Keys.Up:
                    // Top is clamped at 0. For example, with Top 3 and Ctrl held, a step of 5
                    // gives -2, so Top becomes 0.
                    shape.Top = shape.Top - step < 0 ? 0 : shape.Top - step;
                    // When the shape's top row is no longer visible, the grid scrolls back by the
                    // same step and is redrawn so the shape stays in view.
                    if (this.graphicModel.SpreadsheetGrid.ScrollRows.GetVisibleLineAtPoint(shape.TopRow, false, false) == null)
                    {
                        this.graphicModel.SpreadsheetGrid.ScrollRows.ScrollBar.Value -= step;
                        this.graphicModel.SpreadsheetGrid.InvalidateVisual(false);
                    }
                    break;
                case Keys.Down:
                    // The old top is kept so the move can be undone if it pushes the shape past
                    // the last row.
                    int shapeTopRow = shape.Top;
                    shape.Top = shape.Top + step;
                    // Moving down is refused when the bottom row would exceed RowCount. The top is
                    // restored, and the scroll and redraw are skipped.
                    if (shape.BottomRow > this.graphicModel.SpreadsheetGrid.RowCount)
                    {
                        shape.Top = shapeTopRow;
                        return;
                    }
                    // If the new bottom row is not among the visible lines, the vertical scroll
                    // bar advances by the step.
                    if (this.graphicModel.SpreadsheetGrid.ScrollRows.GetVisibleLineAtLineIndex(shape.BottomRow) == null)
                    {
                        this.graphicModel.SpreadsheetGrid.ScrollRows.ScrollBar.Value += step;
                        this.graphicModel.SpreadsheetGrid.InvalidateVisual(false);
                    }
                    break;
                case Keys.Right:
                    // Works like the Down case, but for columns: the old left is restored if the
                    // right column would pass ColumnCount.
                    int shapeLeftColumn = shape.Left;
                    shape.Left = shape.Left + step;
                    if (shape.RightColumn > this.graphicModel.SpreadsheetGrid.ColumnCount)
                    {
                        shape.Left = shapeLeftColumn;
                        return;
                    }
                    if (this.graphicModel.SpreadsheetGrid.ScrollColumns.GetVisibleLineAtLineIndex(shape.RightColumn) == null)
                    {
                        this.graphicModel.SpreadsheetGrid.ScrollColumns.ScrollBar.Value += step;
                        this.graphicModel.SpreadsheetGrid.InvalidateVisual(false);
                    }
                    break;
                // HandleKeyDown only calls this for arrow keys, so the default branch handles
                // Left.
                default:
                    shape.Left = shape.Left - step < 0 ? 0 : shape.Left - step;
                    // Scrolls left when the shape's left column has moved out of view.
                    if (this.graphicModel.SpreadsheetGrid.ScrollColumns.GetVisibleLineAtLineIndex(shape.LeftColumn) == null)
                    {
                        this.graphicModel.SpreadsheetGrid.ScrollColumns.ScrollBar.Value -= step;
                        this.graphicModel.SpreadsheetGrid.InvalidateVisual(false);
                    }
                    break;
            }
        }

        /// <summary>
        /// Resizes the shape using key
        /// </summary>
        /// <param name="e">preview key down event args</param>
        /// <param name="graphicCellControl">graphic cell control</param>
        protected virtual void ResizeUsingKey(PreviewKeyDownEventArgs e, GraphicCellControl graphicCellControl)
        {
            ShapeImpl shape = graphicCellControl.GraphicCell.GraphicObject.Shape;
            // Here Ctrl gives fine steps of 1, and no modifier gives steps of 5.
            int step = SelectionHelper.CheckControlKeyPressed() ? 1 : 5;
            Keys keyData = e.KeyCode;
            switch (keyData)
            {
                case Keys.Up:
                    // Up grows the shape evenly about its centre: the top rises by the step and
                    // the height grows by twice the step. For example, Top 100 and Height 50 with
                    // step 5 give Top 95 and Height 60. When the top is clamped at 0, the height
                    // still grows by the full amount.
                    shape.Top = shape.Top - step < 0 ? 0 : shape.Top - step;
                    shape.Height += step * 2;
                    break;
                case Keys.Down:
                    // Down shrinks the shape evenly. For example, Height 50 with step 5 gives
                    // Height 40, and Top moves down by 5.
                    int height = shape.Height - step * 2;
                    // If shrinking would go below 2, the height is pinned at 2 and the top stays
                    // where it is, so the shape stops shrinking at that size.
                    if (height < 2)
                    {
                        shape.Height = 2;
                        return;
                    }
                    shape.Top += step;
                    shape.Height = height;
                    break;
                case Keys.Right:
                    // Right widens the shape about its centre the same way Up grows its height,
                    // with Left clamped at 0.
                    shape.Left = shape.Left - step < 0 ? 0 : shape.Left - step;
                    shape.Width += step * 2;
                    break;
                default:
                    // Left, the only remaining arrow, narrows the shape. Width is pinned at 2
                    // without moving Left when it would drop below that.
                    int width = shape.Width - step * 2;
                    if (width < 2)
                    {
                        shape.Width = 2;
                        return;
                    }
                    shape.Left += step;
                    shape.Width = width;
                    break;
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Resizes the specified diff X.
        /// </summary>
        /// <param name="diffX">The diff X.</param>
        /// <param name="diffY">The diff Y.</param>
        /// <param name="shape">The shape.</param>
        protected virtual void Resize(int diffX, int diffY, ShapeImpl shape)
        {
            int newHeight, newWidth, newTop, newLeft;
            // Each handle adds the pointer offset to the press-time bounds. Handles on the top or
            // left edge move that edge and shrink the opposite dimension by the same offset, so in
            // the unclamped case the far edge stays put.
            switch (this.resizelocation)
            {
                case ResizeLocation.None:
                    {
                        break;
                    }
                case ResizeLocation.BottomRight:
                    // Bottom and right edges simply extend by the offset; for example, height 40
                    // with diffY 15 gives 55.
                    newHeight = this.shapeHeight + diffY;
                    newWidth = this.shapeWidth + diffX;
                    // For Maintain minimum height and width as 2 while resizing the shape beyond the borders.
                    shape.Height = newHeight > 2 ? newHeight : 2;
                    // Values of 2 or less become 2, so dragging past the opposite edge does not
                    // flip the shape.
                    shape.Width = newWidth > 2 ? newWidth : 2;
                    break;
                case ResizeLocation.BottomCenter:
                    newHeight = this.shapeHeight + diffY;
                    shape.Height = newHeight > 2 ? newHeight : 2;
                    break;
                case ResizeLocation.BottomLeft:
                    // newLeft is applied only while it stays left of the press-time right edge.
                    // For example, Left 100 and Width 80: diffX -20 gives Left 80 and Width 100,
                    // while diffX 100 leaves Left at its last value and clamps the width to 2.
                    newLeft = this.shapeLeft + diffX;
                    if (newLeft < this.shapeLeft + this.shapeWidth)
                    {
                        shape.Left = newLeft > 0 ? newLeft : 0;
                    }

                    newHeight = this.shapeHeight + diffY;
                    // Width shrinks by the same offset that the left edge moved, keeping the right
                    // edge fixed in the normal case.
                    newWidth = this.shapeWidth - diffX;
                    // For Maintain minimum height and width as 2 while resizing the shape beyond the borders.
                    shape.Height = newHeight > 2 ? newHeight : 2;
                    shape.Width = newWidth > 2 ? newWidth : 2;
                    break;
                case ResizeLocation.CenterRight:
                    newWidth = this.shapeWidth + diffX;
                    shape.Width = newWidth > 2 ? newWidth : 2;
                    break;
                case ResizeLocation.CenterLeft:
                    newLeft = this.shapeLeft + diffX;
                    if (newLeft < this.shapeLeft + this.shapeWidth)
                    {
                        shape.Left = newLeft > 0 ? newLeft : 0;
                    }

                    newWidth = this.shapeWidth - diffX;
                    shape.Width = newWidth > 2 ? newWidth : 2;
                    break;
                case ResizeLocation.TopRight:
                    // The top-edge handles apply the left-edge rule vertically: the top moves only
                    // while it is above the press-time bottom edge, and it is clamped at 0.
                    newTop = this.shapeTop + diffY;
                    if (newTop < this.shapeTop + this.shapeHeight)
                    {
                        shape.Top = newTop > 0 ? newTop : 0;
                    }

                    newHeight = this.shapeHeight - diffY;
                    newWidth = this.shapeWidth + diffX;
                    // For Maintain minimum height and width as 2 while resizing the shape beyond the borders.
                    shape.Height = newHeight > 2 ? newHeight : 2;
                    shape.Width = newWidth > 2 ? newWidth : 2;
                    break;
                case ResizeLocation.TopCenter:
                    newTop = this.shapeTop + diffY;
                    if (newTop < this.shapeTop + this.shapeHeight)
                    {
                        shape.Top = newTop > 0 ? newTop : 0;
                    }

                    newHeight = this.shapeHeight - diffY;
                    shape.Height = newHeight > 2 ? newHeight : 2;
                    break;
                case ResizeLocation.TopLeft:
                    newTop = this.shapeTop + diffY;
                    // TopLeft applies the top rule and the left rule independently of each other.
                    newLeft = this.shapeLeft + diffX;
                    if (newTop < this.shapeTop + this.shapeHeight)
                    {
                        shape.Top = newTop > 0 ? newTop : 0;
                    }

                    if (newLeft < this.shapeLeft + this.shapeWidth)
                    {
                        shape.Left = newLeft > 0 ? newLeft : 0;
                    }

                    newHeight = this.shapeHeight - diffY;
                    newWidth = this.shapeWidth - diffX;
                    // For Maintain minimum height and width as 2 while resizing the shape beyond the borders.
                    shape.Height = newHeight > 2 ? newHeight : 2;
                    shape.Width = newWidth > 2 ? newWidth : 2;
                    break;
            }
        }

        /// <summary>
        /// Moves the specified diff X.
        /// </summary>
        /// <param name="diffX">The diff X.</param>
        /// <param name="diffY">The diff Y.</param>
        /// <param name="shape">The shape.</param>
        protected virtual void Move(int diffX, int diffY, ShapeImpl shape)
        {
            //// for move the shape left position
            int left = this.shapeLeft + diffX;
            // Move shifts the press-time position by the total offset and clamps each coordinate
            // at 0.
            shape.Left = left < 0 ? 0 : left;

            //// for move the shape top position
            int top = this.shapeTop + diffY;
            shape.Top = top < 0 ? 0 : top;
            // If the moved shape's bottom row passes RowCount - 1, only the vertical part is
            // reverted to the press-time top and the horizontal move still applies. The column
            // check below works the same way.
            if (shape.BottomRow > this.graphicModel.SpreadsheetGrid.RowCount - 1)
            {
                shape.Top = this.shapeTop;
            }

            if (shape.RightColumn > this.graphicModel.SpreadsheetGrid.ColumnCount - 1)
            {
                shape.Left = this.shapeLeft;
            }
        }

        /// <summary>
        /// Resizes the specified pointer pos.
        /// </summary>
        /// <param name="pointerPos">The pointer pos.</param>
        /// <param name="shape">The shape.</param>
        private void Resize(Point pointerPos, ShapeImpl shape)
        {
            // Offsets are measured from the press, not from the previous move. For example, a
            // press at (200, 150) and a pointer at (230, 140) give diffX 30 and diffY -10,
            // whatever path the pointer took.
            int diffX = pointerPos.X - this.pressedPosition.X;
            int diffY = pointerPos.Y - this.pressedPosition.Y;
            this.Resize(diffX, diffY, shape);
        }

        /// <summary>
        /// Moves the shape to the specified pointer position.
        /// </summary>
        /// <param name="pointerPos">The pointer position.</param>
        /// <param name="shape">The shape.</param>
        private void Move(Point pointerPos, ShapeImpl shape)
        {
            // Uses the same total-offset rule as the Resize overload.
            int diffX = pointerPos.X - this.pressedPosition.X;
            int diffY = pointerPos.Y - this.pressedPosition.Y;
            this.Move(diffX, diffY, shape);
        }

        /// <summary>
        /// Autoscroller value changed event handler
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">autoscroller value changed event args</param>
        private void AutoScroller_AutoScrollerValueChanged(object sender, AutoScrollerValueChangedEventArgs args)
        {
            // Uses the control stored by the last pointer handler, so a pointer event must already
            // have set it.
            SpreadsheetGrid grid = this.graphicModel.SpreadsheetGrid;
            ShapeImpl shape = this.control.GraphicCell.GraphicObject.Shape;

            // The current bounds become the new base for later offset-based updates.
            this.shapeLeft = shape.Left;
            this.shapeTop = shape.Top;
            this.shapeHeight = shape.Height;
            this.shapeWidth = shape.Width;

            // The Corner of the last header column and header row is subtracted from each position
            // computed below; 0 is used when that header line has no visible line info.
            CellGrid.ScrollAxis.VisibleLineInfo colLineInfo = grid.ScrollColumns.GetVisibleLineAtLineIndex(grid.HeaderColumns - 1);
            CellGrid.ScrollAxis.VisibleLineInfo rowLineInfo = grid.ScrollRows.GetVisibleLineAtLineIndex(grid.HeaderRows - 1);
            int colCorner = colLineInfo == null ? 0 : (int)colLineInfo.Corner;
            int rowCorner = rowLineInfo == null ? 0 : (int)rowLineInfo.Corner;
            double horizontalOffset = grid.VisualContainer.HorizontalOffset;
            double verticalOffset = grid.VisualContainer.VerticalOffset;
            double newLeft = 0;
            double newTop = 0;

            // For downward scrolling, the shape's top is placed at the origin of the last visible
            // body row plus the vertical offset. It is reverted to the saved top if that puts its
            // bottom row past RowCount - 1.
            if (args.IsLineDown)
            {
                newTop = grid.ScrollRows.LastBodyVisibleLine.Origin + verticalOffset - rowCorner;
                shape.Top = (int)newTop;
                if (shape.BottomRow > this.graphicModel.SpreadsheetGrid.RowCount - 1)
                {
                    shape.Top = this.shapeTop;
                }
            }

            // Applies the same rule to columns: the left follows the last visible body column and
            // is reverted if the right column passes ColumnCount - 1.
            if (args.IsLineRight)
            {
                newLeft = grid.ScrollColumns.LastBodyVisibleLine.Origin + horizontalOffset - colCorner;
                shape.Left = (int)newLeft;
                if (shape.RightColumn > this.graphicModel.SpreadsheetGrid.ColumnCount - 1)
                {
                    shape.Left = this.shapeLeft;
                }
            }

            // For upward scrolling, the top follows the origin of the line at RowScrollLineIndex,
            // clamped at 0, with no row-count check.
            if (args.IsLineUp)
            {
                int rowScrollLineIndex = grid.VisualContainer.RowScrollLineIndex;
                newTop = grid.ScrollRows.GetVisibleLineAtLineIndex(rowScrollLineIndex).Origin + verticalOffset - rowCorner;
                shape.Top = newTop < 0 ? 0 : (int)newTop;
            }

            if (args.IsLineLeft)
            {
                int colScrollLineIndex = grid.VisualContainer.ColScrollLineIndex;
                newLeft = grid.ScrollColumns.GetVisibleLineAtLineIndex(colScrollLineIndex).Origin + horizontalOffset - colCorner;
                shape.Left = newLeft < 0 ? 0 : (int)newLeft;
            }
        }

        /// <summary>
        /// Gets the resize location.
        /// </summary>
        /// <param name="pointerPos">The pointer pos.</param>
        /// <returns>return resize location</returns>
        private ResizeLocation GetResizeLocation(Point pointerPos)
        {
            // Hit testing uses the control's own size with a band of plus or minus
            // hitTestPrecision around each edge. The right edge is tested before the centre and
            // the left edge, so on a narrow control where the bands overlap, the right handles
            // win.
            int width = this.control.Width;
            int height = this.control.Height;
            // Example: on a 100 by 40 control, pointer (97, 22) has x in 94..106. Its y is not
            // near 0 but lies in 14..26 around height / 2 = 20, so CenterRight is returned. The
            // halves use integer division.
            if (pointerPos.X - this.hitTestPrecision <= width && pointerPos.X + this.hitTestPrecision >= width)
            {
                if (pointerPos.Y <= this.hitTestPrecision &&
                    pointerPos.Y >= -this.hitTestPrecision)
                {
                    this.SetCursor(CursorsType.SizeNortheastSouthwest);
                    return ResizeLocation.TopRight;
                }
                else if (pointerPos.Y - this.hitTestPrecision <= height / 2 &&
                    pointerPos.Y + this.hitTestPrecision >= height / 2)
                {
                    this.SetCursor(CursorsType.SizeWestEast);
                    return ResizeLocation.CenterRight;
                }
                else if (pointerPos.Y - this.hitTestPrecision <= height &&
                    pointerPos.Y + this.hitTestPrecision >= height)
                {
                    this.SetCursor(CursorsType.SizeNorthwestSoutheast);
                    return ResizeLocation.BottomRight;
                }
            }
            else if (pointerPos.X - this.hitTestPrecision <= width / 2 &&
                pointerPos.X + this.hitTestPrecision >= width / 2)
            {
                // The horizontal-centre column has only top and bottom handles, so a point in the
                // middle of the shape matches none and falls through to None.
                if (pointerPos.Y <= this.hitTestPrecision &&
                    pointerPos.Y >= -this.hitTestPrecision)
                {
                    this.SetCursor(CursorsType.SizeNorthSouth);
                    return ResizeLocation.TopCenter;
                }
                else if (pointerPos.Y - this.hitTestPrecision <= height &&
                    pointerPos.Y + this.hitTestPrecision >= height)
                {
                    this.SetCursor(CursorsType.SizeNorthSouth);
                    return ResizeLocation.BottomCenter;
                }
            }
            else if (pointerPos.X <= this.hitTestPrecision && pointerPos.X >= -this.hitTestPrecision)
            {
                if (pointerPos.Y <= this.hitTestPrecision &&
                    pointerPos.Y >= -this.hitTestPrecision)
                {
                    this.SetCursor(CursorsType.SizeNorthwestSoutheast);
                    return ResizeLocation.TopLeft;
                }
                else if (pointerPos.Y - this.hitTestPrecision <= height / 2 &&
                    pointerPos.Y + this.hitTestPrecision >= height / 2)
                {
                    this.SetCursor(CursorsType.SizeWestEast);
                    return ResizeLocation.CenterLeft;
                }
                else if (pointerPos.Y - this.hitTestPrecision <= height &&
                    pointerPos.Y + this.hitTestPrecision >= height)
                {
                    this.SetCursor(CursorsType.SizeNortheastSouthwest);
                    return ResizeLocation.BottomLeft;
                }
            }

            // Reached for interior points and for any band that matches no handle; the cursor goes
            // back to the arrow.
            this.SetCursor(CursorsType.Arrow);
            return ResizeLocation.None;
        }

        /// <summary>
        /// Determines whether the shape can be moveable.
        /// </summary>
        /// <param name="pointerPos">pointer position</param>
        /// <param name="shape">shape object</param>
        /// <returns>true if shape can be dragged; otherwise false</returns>
        private bool CanDrag(Point pointerPos, ShapeImpl shape)
        {
            // Text boxes and rectangles are draggable only within the band around any edge. All
            // other shape types are draggable from anywhere on the control.
            if (shape.ShapeType == XlsIO.ExcelShapeType.Rectangle || shape.ShapeType == XlsIO.ExcelShapeType.TextBox)
            {
                int width = this.control.Width;
                int height = this.control.Height;
                // Each edge band spans the full length of its edge, unlike the resize handles,
                // which cover only corners and midpoints. Callers run GetResizeLocation first, so
                // positions on a handle resolve to resizing.
                if (pointerPos.X - this.hitTestPrecision <= width && pointerPos.X + this.hitTestPrecision >= width)
                {
                    this.SetCursor(CursorsType.SizeAll);
                    return true;
                }
                if (pointerPos.X <= this.hitTestPrecision && pointerPos.X >= -this.hitTestPrecision)
                {
                    this.SetCursor(CursorsType.SizeAll);
                    return true;
                }
                if (pointerPos.Y - this.hitTestPrecision <= height && pointerPos.Y + this.hitTestPrecision >= height)
                {
                    this.SetCursor(CursorsType.SizeAll);
                    return true;
                }
                if (pointerPos.Y <= this.hitTestPrecision && pointerPos.Y >= -this.hitTestPrecision)
                {
                    this.SetCursor(CursorsType.SizeAll);
                    return true;
                }
            }
            else
            {
                this.SetCursor(CursorsType.SizeAll);
                return true;
            }

            // No cursor change happens on false, which leaves whatever cursor GetResizeLocation
            // set.
            return false;
        }

        /// <summary>
        /// Sets the cursor.
        /// </summary>
        /// <param name="cursorType">Type of the cursor.</param>
        private void SetCursor(CursorsType cursorType)
        {
            // Each case assigns the cursor only when it differs, so repeated hover calls do not
            // reassign it. Values not listed leave the cursor unchanged.
            switch (cursorType)
            {
                case CursorsType.Arrow:
                    if (this.control.Cursor != Cursors.Arrow)
                    {
                        this.control.Cursor = Cursors.Arrow;
                    }

                    break;
                case CursorsType.SizeAll:
                    if (this.control.Cursor != Cursors.SizeAll)
                    {
                        this.control.Cursor = Cursors.SizeAll;
                    }

                    break;
                case CursorsType.SizeNorthSouth:
                    if (this.control.Cursor != Cursors.SizeNS)
                    {
                        this.control.Cursor = Cursors.SizeNS;
                    }

                    break;
                case CursorsType.SizeWestEast:
                    if (this.control.Cursor != Cursors.SizeWE)
                    {
                        this.control.Cursor = Cursors.SizeWE;
                    }

                    break;
                case CursorsType.SizeNortheastSouthwest:
                    if (this.control.Cursor != Cursors.SizeNESW)
                    {
                        this.control.Cursor = Cursors.SizeNESW;
                    }

                    break;
                case CursorsType.SizeNorthwestSoutheast:
                    if (this.control.Cursor != Cursors.SizeNWSE)
                    {
                        this.control.Cursor = Cursors.SizeNWSE;
                    }

                    break;
            }
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Dispose method of MoveResizeController
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The dispose method of MoveResizeController
        /// </summary>
        /// <param name="disposing">bool isdispose</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            // Only the references are dropped; the controls are disposed by their GraphicCell, not
            // here.
            this.graphicModel = null;
            this.control = null;
        }
        #endregion
    }
}

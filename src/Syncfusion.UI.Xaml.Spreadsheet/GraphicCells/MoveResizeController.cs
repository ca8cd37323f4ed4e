using System;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.XlsIO.Implementation.Shapes;
using Windows.Devices.Input;
using Windows.Foundation;
using Windows.System;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;
using Syncfusion.XlsIO.Interfaces;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO;
using System.Linq;
using Syncfusion.UI.Xaml.CellGrid;
namespace Syncfusion.UI.Xaml.Spreadsheet.GraphicCells
{
    /// <summary>
    /// Represents the class which handles the resizing and moving of graphic objects
    /// </summary>
    public class MoveResizeController : IDisposable
    {
        /// <summary>
        /// Stores the reference for the  graphic model
        /// </summary>
        GraphicModel graphicModel;

        /// <summary>
        /// Stores the reference for the  graphic cell control
        /// </summary>
        GraphicCellControl control;

        /// <summary>
        /// Stores the position of the point where the pointer is pressed
        /// </summary>
        Point pressedPosition;

        /// <summary>
        /// Stores the position of the pointer pressed as a point
        /// </summary>
        Point lastPointerMovedPosition;

        /// <summary>
        /// Stores the reference for the resize location
        /// </summary>
        ResizeLocation resizelocation = ResizeLocation.None;

        /// <summary>
        /// True if the shape is movable else false
        /// </summary>
        bool canDrag;

        /// <summary>
        /// Stores the width of the shape
        /// </summary>
        int shapeWidth;

        /// <summary>
        /// Stores the height of the shape
        /// </summary>
        int shapeHeight;

        /// <summary>
        /// Stores the top of the shape
        /// </summary>
        int shapeTop;

        /// <summary>
        /// Stores the left of the shape
        /// </summary>
        int shapeLeft;

        /// <summary>
        /// Represents the hit test precision value
        /// </summary>
        double hitTestPrecision = 6;

        /// <summary>
        /// Initializes a new instance of the MoveResizeController class
        /// </summary>
        /// <param name="graphicModel">The graphic model.</param>
        public MoveResizeController(GraphicModel graphicModel)
        {
            // The controller is created per graphic model; the control it acts on is replaced on
            // every pointer event, so it always tracks the last control touched.
            this.graphicModel = graphicModel;
            this.pressedPosition = new Point();
            this.lastPointerMovedPosition = new Point();
            this.resizelocation = ResizeLocation.None;
        }

        /// <summary>
        /// Called when the graphic control is pressed.
        /// </summary>
        /// <param name="control">The graphic control.</param>
        /// <param name="e">The event informations.</param>
        internal void OnPointerPressed(GraphicCellControl control, PointerRoutedEventArgs e)
        {
            // Later moves and resizes read this field, so it has to be set before anything else,
            // even if the shape turns out to be null.
            this.control = control;
            var shape = control.GraphicCell.GraphicObject.Shape;
            if (shape == null)
                return;
            // These are the bounds at the moment of pressing. Resize and Move add the pointer
            // offset to these, not to the current bounds, so repeated move events never add up
            // twice. For example, a left of 100 with a drag of +30 always gives 130.
            this.shapeWidth = shape.Width;
            this.shapeHeight = shape.Height;
            this.shapeTop = shape.Top;
            this.shapeLeft = shape.Left;
            // Hit testing uses coordinates local to the control, so 0,0 is the control's top-left
            // corner.
            Point pressedPos = e.GetCurrentPoint(control).Position;
            // Checks whether the pointer is on the resize location.
            this.resizelocation = this.GetResizeLocation(pressedPos);
            if (this.resizelocation != ResizeLocation.None)
            {
                Window.Current.CoreWindow.PointerCursor = new CoreCursor(CoreCursorType.Cross, 1);
                // Gets the pressed position. This position is used for calculating the correct position when resizing the graphic object.
                this.pressedPosition = e.GetCurrentPoint(this.control.GraphicModel.SpreadsheetGrid).Position;
                // Capturing the pointer keeps move and release events coming when the pointer
                // leaves the control during a fast drag.
                this.control.CapturePointer(e.Pointer);
            }
            else
            {
                // This is only checked when no resize handle was hit, so on a handle, resizing
                // always wins over moving.
                this.canDrag = this.CanDrag(pressedPos, shape);
                if (this.canDrag)
                {
                    this.SetCursor(CursorsType.SizeAll);
                    // Gets the pressed position. This position is used for calculating the correct position when moving the graphic object.
                    this.pressedPosition = e.GetCurrentPoint(this.control.GraphicModel.SpreadsheetGrid).Position;
                    this.control.CapturePointer(e.Pointer);
                }
            }
        }
        /// <summary>
        /// Called when the pressed graphic control is released.
        /// </summary>
        /// <param name="control">The graphic control.</param>
        /// <param name="e">The event informations.</param>
        internal void OnPointerReleased(GraphicCellControl control, PointerRoutedEventArgs e)
        {
            // Release resets every drag state, so the next press starts with no resize location
            // and no drag flag.
            this.control = control;
            this.canDrag = false;
            this.resizelocation = ResizeLocation.None;
            // The point (0,0) acts as the marker for "no move yet"; OnPointerMoved seeds from
            // pressedPosition when it sees it.
            this.lastPointerMovedPosition = new Point(0, 0);
            // This restores full opacity after the 0.6 preview that resizing applies.
            if (this.control.Opacity != 1)
                this.control.Opacity = 1;
            this.control.ReleasePointerCapture(e.Pointer);
            this.SetCursor(CursorsType.Arrow);
        }

        /// <summary>
        /// Called when the pointer has moved in the graphic control.
        /// </summary>
        /// <param name="control">The graphic control.</param>
        /// <param name="e">The event informations.</param>
        internal void OnPointerMoved(GraphicCellControl control, PointerRoutedEventArgs e)
        {
            this.control = control;
            var shape = control.GraphicCell.GraphicObject.Shape;
            // Charts respond to the pointer even when they are not selected; other shapes must be
            // selected first.
            if (shape == null || (!control.IsSelected && shape.ShapeType != ExcelShapeType.Chart))
                return;
            // While hovering with nothing pressed, only the cursor is updated from edge and handle
            // hit tests; the shape does not change.
            if (!e.Pointer.IsInContact)
            {
                Point pointerPos = e.GetCurrentPoint(control).Position;
                var resized = this.GetResizeLocation(pointerPos);
                if (resized == ResizeLocation.None)
                {
                    // On touch there is no hover cursor, so the event is left unhandled so the
                    // grid can scroll.
                    if (e.Pointer.PointerDeviceType != PointerDeviceType.Touch)
                    {
                        this.CanDrag(pointerPos, shape);
                        e.Handled = true;
                    }
                }
                else
                    e.Handled = true;
                return;
            }
            if (this.lastPointerMovedPosition == new Point(0, 0))
                this.lastPointerMovedPosition = this.pressedPosition;
            Point point = e.GetCurrentPoint(this.control.GraphicModel.SpreadsheetGrid).Position;
            if (this.resizelocation != ResizeLocation.None)
            {
                this.Resize(point, shape);
                // A lowered opacity shows that a resize is in progress; OnPointerReleased sets it
                // back to 1.
                if (this.control.Opacity != 0.6)
                    this.control.Opacity = 0.6;
            }
            else if (this.canDrag && e.Pointer.PointerDeviceType != PointerDeviceType.Touch)
            {
                this.Move(point, shape);
            }
            // This redraws after each move so the control follows the new shape bounds.
            this.graphicModel.InvalidateGraphicVisual();
            this.lastPointerMovedPosition = point;
            e.Handled = true;
        }
        /// <summary>
        /// Called when the pointer is exited from the graphic control.
        /// </summary>
        /// <param name="control">The graphic control.</param>
        /// <param name="e">The event informations.</param>
        internal void OnPointerExited(GraphicCellControl control, PointerRoutedEventArgs e)
        {
            this.control = control;
            // The cursor is only reset when no button is down; during a captured drag the resize
            // or move cursor stays.
            if (!e.Pointer.IsInContact)
                this.SetCursor(CursorsType.Arrow);
        }
        /// <summary>
        /// Handles KeyDown for move and resize using acceleration keys.
        /// </summary>
        /// <param name="e"><see cref="KeyRoutedEventArgs"/></param>
        /// <param name="graphicCellControl"><see cref="GraphicCellControl"/></param>
        /// <returns>boolean.</returns>
        internal bool HandleKeyDown(KeyRoutedEventArgs e, GraphicCellControl graphicCellControl)
        {
            var key = e.Key;
            if (key == VirtualKey.Left || key == VirtualKey.Right || key == VirtualKey.Up || key == VirtualKey.Down)
            {
                // Alt with an arrow key does nothing here, but the key is still marked handled so
                // the grid does not move its cell selection.
                var isAltKeyPressed = SelectionHelper.CheckAltKeyPressed();
                var isShiftKeyPressed = SelectionHelper.CheckShiftKeyPressed();
                if (!isAltKeyPressed)
                {
                    // Shift with an arrow resizes and a plain arrow moves. Ctrl changes the step
                    // size in each case.
                    if (isShiftKeyPressed)
                        this.ResizeUsingKey(e, graphicCellControl);
                    else
                        this.MoveUsingKey(e, graphicCellControl);
                    this.graphicModel.InvalidateGraphicVisual();
                }

                e.Handled = true;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Move the GraphicObject.
        /// </summary>
        /// <param name="e"><see cref="KeyRoutedEventArgs"/>.</param>
        /// <param name="graphicCellControl"><see cref="GraphicCellControl"/></param>
        protected virtual void MoveUsingKey(KeyRoutedEventArgs e, GraphicCellControl graphicCellControl)
        {
            var shape = graphicCellControl.GraphicCell.GraphicObject.Shape;
            // A plain arrow moves 1 unit and Ctrl with an arrow moves 5. Resizing uses the
            // opposite steps.
            var changeValue = SelectionHelper.CheckControlKeyPressed() ? 5 : 1;
            var key = e.Key;
            switch (key)
            {
                case VirtualKey.Up:
                    {
                        // Top is clamped at 0. For example, a Top of 3 moved by 5 becomes 0, not
                        // -2.
                        shape.Top = shape.Top - changeValue < 0 ? 0 : shape.Top - changeValue;
                        // If the shape's top row has scrolled out of view, the grid scrolls by the
                        // same step so the shape stays visible.
                        var visibleRow = this.graphicModel.SpreadsheetGrid.ScrollRows.GetVisibleLineAtLineIndex(shape.TopRow);
                        if (visibleRow == null)
                        {
                            this.graphicModel.SpreadsheetGrid.ScrollRows.ScrollBar.Value -= changeValue;
                            this.graphicModel.SpreadsheetGrid.InvalidateVisual();
                        }
                        break;
                    }
                case VirtualKey.Down:
                    {
                        var beforeMove = shape.Top;
                        shape.Top = shape.Top + changeValue;
                        // A step that would push the bottom row past the last row is undone, so
                        // the shape never moves off the sheet.
                        if (shape.BottomRow > this.graphicModel.SpreadsheetGrid.RowCount)
                        {
                            shape.Top = beforeMove;
                            break;
                        }
                        var visibleRow = this.graphicModel.SpreadsheetGrid.ScrollRows.GetVisibleLineAtLineIndex(shape.BottomRow);
                        if (visibleRow == null)
                        {
                            this.graphicModel.SpreadsheetGrid.ScrollRows.ScrollBar.Value += changeValue;
                            this.graphicModel.SpreadsheetGrid.InvalidateVisual();
                        }
                        break;
                    }
                case VirtualKey.Right:
                    {
                        // This mirrors the Down case: a move past the last column is reverted.
                        var beforeMove = shape.Left;
                        shape.Left = shape.Left + changeValue;
                        if (shape.RightColumn > this.graphicModel.SpreadsheetGrid.ColumnCount)
                        {
                            shape.Left = beforeMove;
                            break;
                        }
                        var visibleColumn = this.graphicModel.SpreadsheetGrid.ScrollColumns.GetVisibleLineAtLineIndex(shape.RightColumn);
                        if (visibleColumn == null)
                        {
                            this.graphicModel.SpreadsheetGrid.ScrollColumns.ScrollBar.Value += changeValue;
                            this.graphicModel.SpreadsheetGrid.InvalidateVisual();
                        }
                        break;
                    }
                default:
                    {
                        // Any other key lands here, but HandleKeyDown only passes Left at this
                        // point.
                        shape.Left = shape.Left - changeValue < 0 ? 0 : shape.Left - changeValue;
                        var visibleColumn = this.graphicModel.SpreadsheetGrid.ScrollColumns.GetVisibleLineAtLineIndex(shape.LeftColumn);
                        if (visibleColumn == null)
                        {
                            this.graphicModel.SpreadsheetGrid.ScrollColumns.ScrollBar.Value -= changeValue;
                            this.graphicModel.SpreadsheetGrid.InvalidateVisual();
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Resize the GraphicObject.
        /// </summary>
        /// <param name="e"><see cref="KeyRoutedEventArgs"/>.</param>
        /// <param name="graphicCellControl"><see cref="GraphicCellControl"/></param>
        protected virtual void ResizeUsingKey(KeyRoutedEventArgs e, GraphicCellControl graphicCellControl)
        {
            var shape = graphicCellControl.GraphicCell.GraphicObject.Shape;
            // When resizing, Ctrl gives the fine step of 1 and no modifier gives 5, the reverse of
            // moving.
            var changeValue = SelectionHelper.CheckControlKeyPressed() ? 1 : 5;
            var key = e.Key;
            switch (key)
            {
                case VirtualKey.Up:
                    // Up grows the shape around its centre: top moves up by one step and height
                    // grows by two. For example, a step of 5 gives Top -5 and Height +10. When Top
                    // is clamped to 0 the height still grows by the full amount.
                    shape.Top = shape.Top - changeValue < 0 ? 0 : shape.Top - changeValue;
                    shape.Height = shape.Height + (changeValue * 2);                    
                    break;
                case VirtualKey.Down:
                    var height = shape.Height - (changeValue * 2);
                    // Down shrinks symmetrically, but never below 2. At the minimum, Top is left
                    // unchanged.
                    if (height < 2)
                    {
                        shape.Height = 2;
                        break;
                    }
                    
                    shape.Top = shape.Top + changeValue;
                    shape.Height = height;
                    break;
                case VirtualKey.Right:
                    // Right grows the width around its centre, the same way Up grows the height.
                    shape.Left = shape.Left - changeValue < 0 ? 0 : shape.Left - changeValue;
                    shape.Width = shape.Width + (changeValue * 2);                    
                    break;
                default:
                    // Left, or any other key, shrinks the width around its centre, with a minimum
                    // of 2.
                    var width = shape.Width - (changeValue * 2);
                    if (width < 2)
                    {
                        shape.Width = 2;
                        break;
                    }

                    shape.Left = shape.Left + changeValue;
                    shape.Width = width;
                    break;
            }
        }

        /// <summary>
        /// Resize the graphic object according to the resize location.
        /// </summary>
        /// <param name="diffX">The current X pointer position.</param>
        /// <param name="diffY">The current Y pointer position.</param>
        /// <param name="shape">Shape object.</param>
        protected virtual void Resize(int diffX, int diffY, ShapeImpl shape)
        {
            // diffX and diffY are offsets from the press point, applied to the bounds captured at
            // the press. Edges on the bottom or right add the offset to the size; edges on the top
            // or left move the origin and subtract the offset.
            int height, width, executedTopPosition, executedLeftPosition;
            switch (this.resizelocation)
            {
                case ResizeLocation.BottomRight:
                    {
                        // For example, a captured size of 200x100 dragged by (+20,-150) becomes
                        // 220x2, because every dimension is clamped to at least 2.
                        height = this.shapeHeight + diffY;
                        width = this.shapeWidth + diffX;
                        shape.Height = height > 2 ? height : 2;
                        shape.Width = width > 2 ? width : 2;
                        break;
                    }
                case ResizeLocation.BottomCenter:
                    {
                        height = this.shapeHeight + diffY;
                        shape.Height = height > 2 ? height : 2;
                        break;
                    }
                case ResizeLocation.BottomLeft:
                    executedLeftPosition = this.shapeLeft + diffX;
                    // The left edge only moves while it stays left of the original right edge, so
                    // the shape cannot flip over; past that point Left keeps its last value. Left
                    // is also clamped at 0.
                    if (executedLeftPosition < shapeLeft + shapeWidth)
                    {
                        shape.Left = executedLeftPosition > 0 ? executedLeftPosition : 0;
                    }
                    height = this.shapeHeight + diffY;
                    width = this.shapeWidth - diffX;
                    shape.Height = height > 2 ? height : 2;
                    shape.Width = width > 2 ? width : 2;
                    break;
                case ResizeLocation.CenterRight:
                    {
                        width = this.shapeWidth + diffX;
                        shape.Width = width > 2 ? width : 2;
                        break;
                    }
                case ResizeLocation.CenterLeft:
                    executedLeftPosition = this.shapeLeft + diffX;
                    if (executedLeftPosition < shapeLeft + shapeWidth)
                    {
                        shape.Left = executedLeftPosition > 0 ? executedLeftPosition : 0;
                    }
                    width = this.shapeWidth - diffX;
                    shape.Width = width > 2 ? width : 2;
                    break;
                case ResizeLocation.TopRight:
                    // The top edge follows the same rule: it must stay above the original bottom
                    // edge and no less than 0.
                    executedTopPosition = this.shapeTop + diffY;
                    if (executedTopPosition < shapeTop + shapeHeight)
                    {
                        shape.Top = executedTopPosition > 0 ? executedTopPosition : 0;
                    }
                    height = this.shapeHeight - diffY;
                    width = this.shapeWidth + diffX;
                    shape.Height = height > 2 ? height : 2;
                    shape.Width = width > 2 ? width : 2;
                    break;
                case ResizeLocation.TopCenter:                    
                    executedTopPosition = this.shapeTop + diffY;
                    if (executedTopPosition < shapeTop + shapeHeight)
                    {
                        shape.Top = executedTopPosition > 0 ? executedTopPosition : 0;
                    }
                    height = this.shapeHeight - diffY;
                    shape.Height = height > 2 ? height : 2;
                    break;
                case ResizeLocation.TopLeft:
                    executedTopPosition = this.shapeTop + diffY;
                    executedLeftPosition = this.shapeLeft + diffX;
                    if (executedTopPosition < shapeTop + shapeHeight)
                    {
                        shape.Top = executedTopPosition > 0 ? executedTopPosition : 0;
                    }
                    if (executedLeftPosition < shapeLeft + shapeWidth)
                    {
                        shape.Left = executedLeftPosition > 0 ? executedLeftPosition : 0;
                    }
                    height = this.shapeHeight - diffY;
                    width = this.shapeWidth - diffX;
                    shape.Height = height > 2 ? height : 2;
                    shape.Width = width > 2 ? width : 2;
                    break;
            }
        }

        /// <summary>
        /// Move the graphic object.
        /// </summary>
        /// <param name="diffX">The current X pointer position.</param>
        /// <param name="diffY">The current Y pointer position.</param>
        /// <param name="shape">Shape object.</param>
        protected virtual void Move(int diffX, int diffY, ShapeImpl shape)
        {
            // The new position is the captured origin plus the drag offset, clamped at 0 on each
            // axis.
            var left = this.shapeLeft + diffX;
            shape.Left = left < 0 ? 0 : left;
            var top = this.shapeTop + diffY;
            shape.Top = top < 0 ? 0 : top;
            // If the move would push the bottom row or right column past the last index, that axis
            // goes back to the captured origin, while the other axis keeps its move.
            if (shape.BottomRow > this.graphicModel.SpreadsheetGrid.RowCount - 1)
                shape.Top = shapeTop;
            if (shape.RightColumn > this.graphicModel.SpreadsheetGrid.ColumnCount - 1)
                shape.Left = shapeLeft;
        }

        private void Resize(Point pointerPos, ShapeImpl shape)
        {
            // Fractional pointer offsets are truncated toward zero, so movement under one unit is
            // ignored.
            var diffX = (int)(pointerPos.X - this.pressedPosition.X);
            var diffY = (int)(pointerPos.Y - this.pressedPosition.Y);
            this.Resize(diffX, diffY, shape);
        }

        private void Move(Point pointerPos, ShapeImpl shape)
        {
            var diffX = (int)(pointerPos.X - this.pressedPosition.X);
            var diffY = (int)(pointerPos.Y - this.pressedPosition.Y);
            this.Move(diffX, diffY, shape);
        }

        /// <summary>
        /// Called when the grid is autoscrolling.
        /// </summary>
        private void AutoScroller_AutoScrollerValueChanged(object sender, AutoScrollerValueChangedEventArgs args)
        {
            SpreadsheetGrid grid = this.graphicModel.SpreadsheetGrid;
            var shape = this.control.GraphicCell.GraphicObject.Shape;
            // The captured bounds are refreshed here so a later bounds check reverts to the bounds
            // before this scroll step.
            shapeLeft = shape.Left;
            shapeTop = shape.Top;
            shapeHeight = shape.Height;
            shapeWidth = shape.Width;
            VisibleLineInfo columnheaderLine = grid.ScrollColumns.GetVisibleLineAtLineIndex(grid.HeaderColumns - 1);
            VisibleLineInfo rowheaderLine = grid.ScrollRows.GetVisibleLineAtLineIndex(grid.HeaderRows - 1);
            // The corner of the last header row or column is subtracted so positions are measured
            // from the body, not from the header.
            int left = columnheaderLine == null ? 0 : (int)columnheaderLine.Corner;
            int top = rowheaderLine == null ? 0 : (int)rowheaderLine.Corner;
            double hOffset = grid.VisualContainer.HorizontalOffset;
            double vOffset = grid.VisualContainer.VerticalOffset;
            double newHeight = 0;
            double newWidth = 0;

            if (args.IsLineDown)
            {
                // Scrolling down snaps the shape's top to the origin of the last visible body row
                // plus the scroll offset.
                newHeight = grid.ScrollRows.LastBodyVisibleLine.Origin + vOffset - (top);                
                // updating rectangle position
                shape.Top = (int)newHeight;
                if (shape.BottomRow > this.graphicModel.SpreadsheetGrid.RowCount - 1)
                    shape.Top = shapeTop;
            }

            if (args.IsLineRight)
            {
                newWidth = grid.ScrollColumns.LastBodyVisibleLine.Origin + hOffset - (left);
                // updating rectangle position
                shape.Left = (int)newWidth;
                if (shape.RightColumn > this.graphicModel.SpreadsheetGrid.ColumnCount - 1)
                    shape.Left = shapeLeft;
            }

            if (args.IsLineUp)
            {
                int rowIndex = grid.VisualContainer.RowScrollLineIndex;
                // Scrolling up snaps to the first scrolled row and clamps at 0.
                newHeight = grid.ScrollRows.GetVisibleLineAtLineIndex(rowIndex).Origin + vOffset -
                            (top);
                // updating rectangle position
                shape.Top = (newHeight < 0) ? 0 : (int)newHeight;
            }

            if (args.IsLineLeft)
            {
                int colIndex = grid.VisualContainer.ColScrollLineIndex;
                newWidth = grid.ScrollColumns.GetVisibleLineAtLineIndex(colIndex).Origin + hOffset -
                           (left);
                // updating rectangle position
                shape.Left = newWidth < 0 ? 0 : (int)newWidth;
            }
        }

        /// <summary>
        /// Gets the resize location based on the points.
        /// </summary>
        /// <param name="pointerPos">The point where graphic control is pressed.</param>
        /// <returns>Returns the Resize Location.</returns>
        private ResizeLocation GetResizeLocation(Point pointerPos)
        {
            double width = this.control.ActualWidth;
            double height = this.control.ActualHeight;
            // The pointer pressed position is in the width of the graphic object
            // where all the location is calculated wrt the width.
            if (pointerPos.X - hitTestPrecision <= width && pointerPos.X + hitTestPrecision >= width)
            {
                // Checks whether the pointer position is at the top of the graphic objects.
                if (pointerPos.Y <= hitTestPrecision && pointerPos.Y >= -hitTestPrecision)
                {
                    this.SetCursor(CursorsType.SizeNortheastSouthwest);
                    return ResizeLocation.TopRight;
                }
                // Checks whether the pointer position is at the middle of the graphic objects.
                else if ((pointerPos.Y - hitTestPrecision) <= (height / 2) && (pointerPos.Y + hitTestPrecision) >= height / 2)
                {
                    this.SetCursor(CursorsType.SizeWestEast);
                    return ResizeLocation.CenterRight;
                }
                // Checks whether the pointer position is at the bottom of the graphic objects.
                else if ((pointerPos.Y - hitTestPrecision) <= height && (pointerPos.Y + hitTestPrecision) >= height)
                {
                    this.SetCursor(CursorsType.SizeNorthwestSoutheast);
                    return ResizeLocation.BottomRight;
                }
            }
            // The pointer pressed position is in the middle of the width of the graphic object
            // where all the location is calculated wrt the  half of the width.
            else if (pointerPos.X - hitTestPrecision <= width / 2 && pointerPos.X + hitTestPrecision >= width / 2)
            {
                // Checks whether the pointer position is at the top of the graphic objects.
                if (pointerPos.Y <= hitTestPrecision && pointerPos.Y >= -hitTestPrecision)
                {
                    this.SetCursor(CursorsType.SizeNorthSouth);
                    return ResizeLocation.TopCenter;
                }
                // Checks whether the pointer position is at the bottom of the graphic objects.
                else if ((pointerPos.Y - hitTestPrecision) <= height && (pointerPos.Y + hitTestPrecision) >= height)
                {
                    this.SetCursor(CursorsType.SizeNorthSouth);
                    return ResizeLocation.BottomCenter;
                }
            }
            // The pointer pressed position is in the start of the width of the graphic object
            // where all the location is calculated wrt the 0.
            else if (pointerPos.X <= hitTestPrecision && pointerPos.X >= -hitTestPrecision)
            {
                // Checks whether the pointer position is at the top of the graphic objects.
                if (pointerPos.Y <= hitTestPrecision && pointerPos.Y >= -hitTestPrecision)
                {
                    this.SetCursor(CursorsType.SizeNorthwestSoutheast);
                    return ResizeLocation.TopLeft;
                }
                // Checks whether the pointer position is at the middle of the graphic objects.
                else if ((pointerPos.Y - hitTestPrecision) <= (height / 2) && (pointerPos.Y + hitTestPrecision) >= height / 2)
                {
                    this.SetCursor(CursorsType.SizeWestEast);
                    return ResizeLocation.CenterLeft;
                }
                // Checks whether the pointer position is at the bottom of the graphic objects.
                else if ((pointerPos.Y - hitTestPrecision) <= height && (pointerPos.Y + hitTestPrecision) >= height)
                {
                    this.SetCursor(CursorsType.SizeNortheastSouthwest);
                    return ResizeLocation.BottomLeft;
                }
            }
            // Anything outside the handles resets the cursor to an arrow before the drag check
            // runs.
            this.SetCursor(CursorsType.Arrow);
            return ResizeLocation.None;
        }

        /// <summary>
        /// Gets whether the shape can be moved or not based on the points.
        /// </summary>
        /// <param name="pointerPos">The pressed point.</param>
        /// <param name="shape">The shape.</param>
        /// <returns>Returns true if can drag else false.</returns>
        private bool CanDrag(Point pointerPos, ShapeImpl shape)
        {
            // Rectangles and anchored text boxes can only be dragged from a band along their
            // border, which leaves the inside free. Every other shape can be dragged from
            // anywhere.
            if (shape.ShapeType == ExcelShapeType.Rectangle || shape.ShapeType == ExcelShapeType.AnchoredTextBox)
            {
                double width = this.control.ActualWidth;
                double height = this.control.ActualHeight;
                if (pointerPos.X - hitTestPrecision <= width && pointerPos.X + hitTestPrecision >= width)
                {
                    this.SetCursor(CursorsType.SizeAll);
                    return true;
                }
                else if (pointerPos.X <= hitTestPrecision && pointerPos.X >= -hitTestPrecision)
                {
                    this.SetCursor(CursorsType.SizeAll);
                    return true;
                }
                else if ((pointerPos.Y - hitTestPrecision) <= height && (pointerPos.Y + hitTestPrecision) >= height)
                {
                    this.SetCursor(CursorsType.SizeAll);
                    return true;
                }
                else if (pointerPos.Y <= hitTestPrecision && pointerPos.Y >= -hitTestPrecision)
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
            return false;
        }

        /// <summary>
        /// Sets the cursor.
        /// </summary>
        /// <param name="cursorType">The cursor type.</param>
        private void SetCursor(CursorsType cursorType)
        {
            switch (cursorType)
            {
                case CursorsType.Arrow:
                    // A new CoreCursor is only created when the type changes, which avoids
                    // replacing the cursor on every pointer move.
                    if (Window.Current.CoreWindow.PointerCursor.Type != CoreCursorType.Arrow)
                        Window.Current.CoreWindow.PointerCursor = new CoreCursor(CoreCursorType.Arrow, 1);
                    break;
                case CursorsType.SizeAll:
                    if (Window.Current.CoreWindow.PointerCursor.Type != CoreCursorType.SizeAll)
                        Window.Current.CoreWindow.PointerCursor = new CoreCursor(CoreCursorType.SizeAll, 1);
                    break;
                case CursorsType.SizeNorthSouth:
                    if (Window.Current.CoreWindow.PointerCursor.Type != CoreCursorType.SizeNorthSouth)
                        Window.Current.CoreWindow.PointerCursor = new CoreCursor(CoreCursorType.SizeNorthSouth, 1);
                    break;
                case CursorsType.SizeWestEast:
                    if (Window.Current.CoreWindow.PointerCursor.Type != CoreCursorType.SizeWestEast)
                        Window.Current.CoreWindow.PointerCursor = new CoreCursor(CoreCursorType.SizeWestEast, 1);
                    break;
                case CursorsType.SizeNortheastSouthwest:
                    if (Window.Current.CoreWindow.PointerCursor.Type != CoreCursorType.SizeNortheastSouthwest)
                        Window.Current.CoreWindow.PointerCursor = new CoreCursor(CoreCursorType.SizeNortheastSouthwest, 1);
                    break;
                case CursorsType.SizeNorthwestSoutheast:
                    if (Window.Current.CoreWindow.PointerCursor.Type != CoreCursorType.SizeNorthwestSoutheast)
                        Window.Current.CoreWindow.PointerCursor = new CoreCursor(CoreCursorType.SizeNorthwestSoutheast, 1);
                    break;
            }
        }

        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the unmanaged resources and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            // Dropping the references lets the model and control be collected; the controller does
            // not dispose them.
            this.graphicModel = null;
            this.control = null;
        }
    }
}

/*
 * Draws the fill-series feedback on top of the grid's normal selection while the user drags the
 * fill handle. The drag state comes from the SpreadsheetGrid's FillSeriesController: the fill
 * range, the original range, the pointer position, the reverse-fill flag and the move direction.
 * On a reverse drag back into the original range, a semi-transparent white border covers the cells
 * that will be cleared, and the controller's ClearedRange is written as a side effect. A thick
 * border then outlines the fill range. After that, any open fill-option or paste-option popup is
 * moved to follow the grid's current position on screen.
 */
#region Using directives

using System;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation.Provider;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;

#endregion Using directives

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// Represents control that renders the current selection in the <see cref="Syncfusion.UI.Xaml.CellGrid.GridControlBase"/> control
    /// as a movable element on top of the <see cref="Syncfusion.UI.Xaml.CellGrid.CellRenderers.GridVirtualizingCellRenderer`2"/>
    /// in <see cref="Syncfusion.UI.Xaml.CellGrid.GridControlBase"/>.
    /// </summary>
    /// <seealso cref="Syncfusion.UI.Xaml.CellGrid.SelectionHelper"/>
    /// <seealso cref="Syncfusion.UI.Xaml.CellGrid.VisualContainer"/>
    public class SelectionPanelExt : SelectionPanel
    {
        /// <summary>
        ///     A <see cref="T:Windows.UI.Xaml.Controls.Border"/> around the fill series range.
        /// </summary>
        private Border fillSeriesBorder;
        /// <summary>
        /// Overlay over the cells a reverse fill will clear; it is added to Children only the first
        /// time it is needed.
        /// </summary>
        private Border clearSelectionBorder;
        /// <summary>
        /// Reused as the clip rectangle for both borders; each render overwrites it.
        /// </summary>
        private Rect clipRect = Rect.Empty;
        /// <summary>
        /// Last rectangle computed for the fill-series border, used for both clipping and arranging
        /// it.
        /// </summary>
        private Rect selectedCellsRect = Rect.Empty;
        /// <summary>
        /// Initializes a new instance of the SelectionPanelExt class.
        /// </summary>
        /// <param name="name">The name of SelectionPanel.</param>
        public SelectionPanelExt(string name)
            : base(name)
        {
            // The 3-pixel thickness makes the fill outline stand out from the normal selection
            // border.
            this.fillSeriesBorder = new Border();
            this.fillSeriesBorder.BorderThickness = new Thickness(3);
            // No outline, so the overlay shows only as a white wash over the cleared cells.
            this.clearSelectionBorder = new Border();
            this.clearSelectionBorder.BorderThickness = new Thickness(0);
            this.clearSelectionBorder.Visibility = Visibility.Visible;
            if (this.SelectionControl != null)
                this.SelectionControl.FillIndicatorVisibility = Visibility.Visible;
        }

        /// <summary>
        /// Renders the selected cells along with the fill series and cleared range borders.
        /// </summary>
        /// <seealso cref="Syncfusion.UI.Xaml.CellGrid.SelectionPanel.RenderSelectedCells"/>
        protected override void RenderSelectedCells()
        {
            var worksheet = (this.Grid as SpreadsheetGrid).Worksheet;
            // When the worksheet exists and the helper returns false, nothing is drawn, not even
            // the base selection.
            bool canSelectLockCell = worksheet == null || GridExcelHelper.CanSelectUnLockedCells(worksheet);
            if (!canSelectLockCell)
            {
                return;
            }
            base.RenderSelectedCells();
            var fillRange = (this.Grid as SpreadsheetGrid).FillSeriesController.FillRange;
            var ogRange = (this.Grid as SpreadsheetGrid).FillSeriesController.OriginalRange;
            var fillSeriesController = (this.Grid as SpreadsheetGrid).FillSeriesController;
            var point = fillSeriesController.MouseMovePoint;
            // The cell under the pointer bounds how much of the original range a reverse drag
            // clears.
            var rc = (this.Grid as SpreadsheetGrid).PointToCellRowColumnIndex(point);
            double offsetTop = 0;
            double offsetLeft = 0;
            // The clip rectangle is shifted by these scroll offsets before it is passed to
            // ClipSelection.
            offsetTop = this.VisualContainer.VerticalOffset;
            offsetLeft = this.VisualContainer.HorizontalOffset;

            if (fillRange != null)
            {
                if (fillSeriesController.IsReverseFill)
                {
                    // For a full-row original range of rows 3–8 with the pointer on row 5,
                    // ClearedRange becomes the union of row 8 and row 6, i.e. rows 6–8. Columns
                    // work the same way. For cell ranges, only the Up and Left directions set a
                    // new ClearedRange; otherwise the previous value is kept.
                    if (ogRange != null && !fillRange.Equals(ogRange))
                    {
                        if (ogRange.IsRows)
                        {
                            fillSeriesController.ClearedRange = GridRangeInfo.Row(ogRange.Bottom).UnionRange(GridRangeInfo.Row(rc.RowIndex + 1));
                        }
                        else if (ogRange.IsCols)
                        {
                            fillSeriesController.ClearedRange = GridRangeInfo.Col(ogRange.Right).UnionRange(GridRangeInfo.Col(rc.ColumnIndex + 1));
                        }
                        else if (fillSeriesController.MoveDirection == MovingDirection.Up)
                        {
                            // Intersecting with the pointer's single cell reduces the fill range
                            // to that cell, whose Bottom plus one is the first row to clear.
                            var curCellRange = fillRange.IntersectRange(GridRangeInfo.Cell(rc.RowIndex, rc.ColumnIndex));
                            fillSeriesController.ClearedRange =
                                GridRangeInfo.Cells(ogRange.Bottom, ogRange.Left, curCellRange.Bottom + 1, ogRange.Right);
                        }
                        else if (fillSeriesController.MoveDirection == MovingDirection.Left)
                        {
                            // For a leftward drag, the cleared columns run from the column after
                            // the pointer's cell to the original right edge, over all of the
                            // original rows.
                            var curCellRange = fillRange.IntersectRange(GridRangeInfo.Cell(rc.RowIndex, rc.ColumnIndex));
                            fillSeriesController.ClearedRange =
                               GridRangeInfo.Cells(ogRange.Top, curCellRange.Left + 1, ogRange.Bottom, ogRange.Right);
                        }

                        // When the header check passes, the whole original range is marked as
                        // cleared instead of the partial span.
                        if (fillSeriesController.CheckClearHeader(ogRange))
                            fillSeriesController.ClearedRange = ogRange;

                        clearSelectionBorder.Background = new SolidColorBrush(Colors.White);
                        // At 0.8 opacity the cells underneath stay faintly visible.
                        clearSelectionBorder.Background.Opacity = 0.8;
                        clearSelectionBorder.BorderBrush = this.Grid.SelectionBorderBrush;
                        if (!this.Children.Contains(this.clearSelectionBorder))
                            this.Children.Add(this.clearSelectionBorder);
                        var clearRect = this.RenderCellsBorder(fillSeriesController.ClearedRange);
                        CalculateSelectedCellsRect(fillSeriesController.ClearedRange, out clipRect);
                        // Returning here also skips the fill border, the popup repositioning and
                        // the fill indicator update below.
                        if (clipRect.IsEmpty || clearRect.IsEmpty)
                            return;
                        // The extra pixel in width and height, matched in Arrange below, keeps the
                        // right and bottom edges inside the clip.
                        clipRect = new Rect(clipRect.X + offsetLeft, clipRect.Y + offsetTop, clipRect.Width + 1, clipRect.Height + 1);
                        this.ClipSelection(this.clearSelectionBorder, clearRect, clipRect);
                        this.clearSelectionBorder.Arrange(new Rect(clearRect.X, clearRect.Y, clearRect.Width + 1, clearRect.Height + 1));
                    }
                }

                var tempRect = fillSeriesController.ClearedRange;

                // The fill outline is drawn when the cleared range differs from the original
                // range, or when the fill range extends past the original range on any side. A
                // fill range that matches the original range with nothing cleared draws no
                // outline.
                if (tempRect != ogRange || fillRange.Top < ogRange.Top || fillRange.Bottom > ogRange.Bottom
                    || fillRange.Left < ogRange.Left || fillRange.Right > ogRange.Right)
                {
                    fillSeriesBorder.BorderBrush = this.Grid.SelectionBorderBrush;
                    fillSeriesBorder.BorderThickness = fillSeriesBorder.BorderThickness;
                    fillSeriesBorder.Background = new SolidColorBrush(Colors.Transparent);
                    fillSeriesBorder.Visibility = Visibility.Visible;
                    if (!this.Children.Contains(this.fillSeriesBorder))
                        this.Children.Add(this.fillSeriesBorder);
                    this.selectedCellsRect = this.RenderCellsBorder(fillRange);
                    CalculateSelectedCellsRect(fillRange, out clipRect);
                    // As with the cleared overlay, this early return skips the popup and indicator
                    // updates.
                    if (clipRect.IsEmpty)
                        return;
                    clipRect = new Rect(clipRect.X + offsetLeft, clipRect.Y + offsetTop,
                        clipRect.Width, clipRect.Height);
                    if (!this.selectedCellsRect.IsEmpty)
                    {
                        this.ClipSelection(this.fillSeriesBorder, this.selectedCellsRect, clipRect);
                        this.fillSeriesBorder.Arrange(this.selectedCellsRect);
                    }
                    else
                    {
                        // An empty rectangle from RenderCellsBorder hides the border instead of
                        // arranging it at a zero size.
                        this.fillSeriesBorder.Visibility = Visibility.Collapsed;
                        this.fillSeriesBorder.InvalidateArrange();
                    }
                }
            } // fill series border

            var tempGrid = this.Grid as SpreadsheetGrid;
            // The grid's origin relative to the root visual, which lets the popups be placed at
            // their cells' current screen position after scrolling or zooming.
            Point offsetPoint = this.Grid.TransformToVisual(null).TransformPoint(new Point(0, 0));
            if (tempGrid.FillSeriesController.TempFillRange != null)
            {
                // The fill popup is only repositioned while a temporary fill range exists and the
                // popup is open.
                if (tempGrid.FillSeriesController.FillOptionPopup.IsOpen)
                    tempGrid.FillSeriesController.ResetFillPopupPosition(offsetPoint.X, offsetPoint.Y);
            }

            var copy = tempGrid.Spreadsheet.CopyPaste;
            if (copy != null && copy.PasteOptionPopup != null && copy.PasteOptionPopup.IsOpen)
            {
                copy.ResetPastePopupPosition(offsetPoint.X, offsetPoint.Y, tempGrid);
            }
            // The fill indicator is only switched on here, when both the right and bottom
            // selection borders have thickness; it is never hidden in this method.
            if (this.SelectionControl.BorderThickness.Right != 0)
            {
                if (this.SelectionControl.BorderThickness.Bottom != 0)
                    this.SelectionControl.FillIndicatorVisibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Overrides the <see cref="Syncfusion.UI.Xaml.CellGrid.SelectionPanel.Dispose"/> method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The borders are removed from Children and released so the panel holds no references
            // to them after disposal.
            base.Dispose(disposing);
            Children.Clear();
            this.fillSeriesBorder = null;
            this.clearSelectionBorder = null;
        }
    }
}

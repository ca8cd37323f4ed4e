/*
 * Paints the spreadsheet grid's selection panel, adding fill-handle feedback on top of the base
 * selection drawing. OnPaint first moves any open paste-option or fill-option popup to the grid's
 * current screen origin. It draws nothing when the worksheet's protection rules block selecting
 * unlocked cells. During formula editing it hands painting to the formula range selection panel.
 * Otherwise, while a reverse fill is shrinking the range, it works out the cells being cleared,
 * stores them in FillSeriesController.ClearedRange and washes them with translucent white, then
 * outlines the current fill range with a thick border.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using System.Drawing;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
	[ToolboxItem( false )]	
	public class SelectionPanelExt : SelectionPanel
	{
        #region Fields
        /// <summary>
        /// ClipRect will be used to Clear Selection Panel while filling
        /// </summary>
        private Rectangle clipRect = Rectangle.Empty;
        #endregion

        Rectangle selectedCellsRect = Rectangle.Empty;

		#region Constructors
		public SelectionPanelExt( string name ) : base( name )
		{
		}
		#endregion Constructors

		protected override void OnPaint( PaintEventArgs e )
		{
			SpreadsheetGrid grid = this.Grid as SpreadsheetGrid;
			SpreadsheetCopyPaste copyPaste = grid.Spreadsheet.CopyPaste;
            // Screen position of the grid's top-left corner, so the popups follow the grid each
            // time the panel repaints.
            Point clientPoint = Grid.PointToScreen(new Point(0, 0));
            if (copyPaste != null && copyPaste.PasteOptionPopup != null && copyPaste.PasteOptionPopup.IsOpen)
                copyPaste.ResetPastePopupPosition(clientPoint.X, clientPoint.Y, grid);
            if (grid.FillSeriesController != null && grid.FillSeriesController.AllowFillSeries && grid.FillSeriesController.FillOptionPopup.IsOpen)
                grid.FillSeriesController.ResetFillPopupPosition(clientPoint.X, clientPoint.Y);

            IWorksheet workSheet = grid.Worksheet;
            if (workSheet != null)
            {
                // When protection does not let unlocked cells be selected, return before
                // base.OnPaint, so no selection is drawn at all.
                bool canSelectUnLocked = GridExcelHelper.CanSelectUnLockedCells(workSheet);
                if (!canSelectUnLocked)
                    return;
            }
			
			base.OnPaint( e );
            // While a formula is being edited, range-selection highlights replace the fill
            // feedback, so the fill code below is skipped.
            if (grid.Spreadsheet.AllowFormulaRangeSelection && grid.Spreadsheet.FormulaRangeSelectionController.IsFormulaEditing)
            {
                grid.Container.FormulaRangeSelectionPanel.Paint(e);
                return;
            }

            GridRangeInfo fillRange = grid.FillSeriesController.FillRange;
            GridRangeInfo originalRange = grid.FillSeriesController.OriginalRange;
            FillSeriesController fillSeriesController = grid.FillSeriesController;
            Point mMove = fillSeriesController.MouseMovePoint;
            // Cell under the last mouse-move point of the fill drag; the cleared range ends next
            // to it.
            RowColumnIndex index = grid.PointToCellRowColumnIndex(mMove);
            // A reverse fill drags the handle back into the original range, so part of that range
            // is shown as cleared.
            if (fillRange != null && fillSeriesController.IsReverseFill)
            {                
                if (originalRange != null && !fillRange.Equals(originalRange))
                {
                    if (originalRange.IsRows)
                    {
                        // Whole-row example: original rows 5 to 10 with the pointer on row 7 gives
                        // the union of row 10 and row 8, which is rows 8 to 10.
                        fillSeriesController.ClearedRange = GridRangeInfo.Row(originalRange.Bottom).UnionRange(GridRangeInfo.Row(index.RowIndex + 1));
                    }
                    else if (originalRange.IsCols)
                    {
                        fillSeriesController.ClearedRange = GridRangeInfo.Col(originalRange.Right).UnionRange(GridRangeInfo.Col(index.ColumnIndex + 1));
                    }
                    else
                    {
                        if (fillSeriesController.MoveDirection == MovingDirection.Up)
                        {
                            GridRangeInfo range = fillRange.IntersectRange(GridRangeInfo.Cell(index.RowIndex, index.ColumnIndex));
                            // Upward drag: built from the original bottom row and the row just
                            // below the pointer's cell, over the original columns; for original
                            // B2:D10 with the pointer on row 6 the arguments are (10, 2, 7, 4).
                            fillSeriesController.ClearedRange = GridRangeInfo.Cells(originalRange.Bottom, originalRange.Left, range.Bottom + 1, originalRange.Right);
                        }
                        else if (fillSeriesController.MoveDirection == MovingDirection.Left)
                        {
                            GridRangeInfo range = fillRange.IntersectRange(GridRangeInfo.Cell(index.RowIndex, index.ColumnIndex));
                            // Leftward drag: spans the original rows, from the column just right
                            // of the pointer's cell to the original right column.
                            fillSeriesController.ClearedRange = GridRangeInfo.Cells(originalRange.Top, range.Left + 1, originalRange.Bottom, originalRange.Right);
                        }
                    }
                    // When CheckClearHeader accepts the original range, the whole original range
                    // counts as cleared.
                    if (fillSeriesController.CheckClearHeader(originalRange))
                        fillSeriesController.ClearedRange = originalRange;
                    Rectangle selectedCellsRect = CalculateSelectedCellsRect(fillSeriesController.ClearedRange, out clipRect);
                    // Alpha 200 white over the cleared cells, widened by 1 pixel up and left and 4
                    // pixels overall so the old selection border is covered too.
                    e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(200, 255, 255, 255)), new Rectangle(selectedCellsRect.X - 1,
                        selectedCellsRect.Y - 1,
                        selectedCellsRect.Width + 4,
                        selectedCellsRect.Height + 4));
                }
            }

            if (grid.FillSeriesController != null && grid.FillSeriesController.AllowFillSeries && grid.FillSeriesController.FillRange != null)
			{
                Rectangle clipRect = Rectangle.Empty;
                Rectangle selectedCellsRect = CalculateSelectedCellsRect(grid.FillSeriesController.FillRange, out clipRect);
                // When the cleared range equals the original range and covers the whole fill
                // range, no border is drawn.
                if (grid.FillSeriesController.OriginalRange == grid.FillSeriesController.ClearedRange && grid.FillSeriesController.ClearedRange.Contains(grid.FillSeriesController.FillRange))
                    return;

                e.Graphics.DrawRectangle(new Pen(Grid.SelectionBorderBrush, 3), selectedCellsRect);
			}

		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
	}
}

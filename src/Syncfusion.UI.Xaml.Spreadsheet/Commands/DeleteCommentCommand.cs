/*
 * Removes the comments from every cell of every selected range inside one history transaction.
 * OnExecute walks each expanded range cell by cell with one reused migrant range. When history is
 * enabled it pushes an entry for each removed comment, then notifies the command set and redraws
 * that range.
 */
using System;
using System.Collections.Generic;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Command class to delete the cell comment
    /// </summary>
    public class DeleteCommentCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteCommentCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"></param>
        /// <param name="commandName"></param>
        public DeleteCommentCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Return whether the command can execute or not
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public override bool OnCanExecute(object parameter)
        {
                var grid = this.WeltaTro.ActiveGrid;
                // Operator precedence makes the protection test one clause: protected, active
                // sheet present and objects not editable. That clause is ORed with comment
                // editing, or with a selection whose current cell range holds no comment.
                if (grid == null || GridExcelHelper.HasSelectedShapes(grid) || grid.CurrentCell.Range == null ||
                    (this.WeltaTro.Workbook.ActiveSheet.IsPasswordProtected && this.WeltaTro.ActiveSheet != null &&
                    !GridExcelHelper.CanEditObjects(WeltaTro.ActiveSheet) || (this.WeltaTro.Commands.IsCommentInEditing || (grid.SelectedRanges.Count > 0 &&
                   !GridExcelHelper.IsRangeContainsComment(grid, grid.CurrentCell.Range)))))
                {
                    return false;
                }
                return base.OnCanExecute(parameter);            
        }

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter"></param>
        protected override void OnExecute(object parameter)
        {
            // Every history entry pushed below falls inside this transaction, which is committed
            // only after all ranges are processed.
            this.WeltaTro.HistoryManager.BeginTransaction("DeleteComment");
            IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
            // One MigrantRange object is moved to each cell in turn with ResetRowColumn, rather
            // than a range being built per cell.
            IMigrantRange migrantRange = sheet.MigrantRange;
            foreach (GridRangeInfo gridRange in this.WeltaTro.ActiveGrid.SelectedRanges)
            {
                // The expanded range sets both the loop bounds and the area redrawn below.
                GridRangeInfo expandedRange = GridExcelHelper.GetExpandRange(gridRange, this.WeltaTro.ActiveGrid);
                GridExcelHelper.ConvertGridRangeToExcelRange(expandedRange, this.WeltaTro.ActiveGrid);

                // Rows then columns, inclusive at both ends: Top 2, Bottom 3, Left 1, Right 2
                // visits (2,1), (2,2), (3,1), (3,2).
                for (int i = expandedRange.Top; i <= expandedRange.Bottom; i++)
                {
                    for (int j = expandedRange.Left; j <= expandedRange.Right; j++)
                    {
                        migrantRange.ResetRowColumn(i, j);
                        ICommentShape comment = migrantRange.Comment;
                        if (comment != null)
                        {
                            // The history entry is built from sheet[i, j] before Remove, while the
                            // cell still has its comment. With history off, the comment is removed
                            // without a record.
                            if (this.WeltaTro.HistoryManager.Enabled)
                            {
                                this.WeltaTro.HistoryManager.Push(new HistoryCellCommentCommand(sheet[i, j], this.WeltaTro));
                            }
                            comment.Remove();
                        }
                    }
                }
                // Notifies after each range, and the redraw then covers that range's expanded
                // bounds.
                this.WeltaTro.Commands.OnDeleteComment(); 
                WeltaTro.ActiveGrid.InvalidateCell(expandedRange, true);
                
            }
            this.WeltaTro.HistoryManager.CommitTransaction();
            if (this.WeltaTro.Commands != null)
            {
                this.WeltaTro.Commands.OnDeleteComment();
                this.WeltaTro.Commands.RaiseCommandExecuted(CommandName);
            }                
            base.OnExecute(parameter);
        }
    }
}

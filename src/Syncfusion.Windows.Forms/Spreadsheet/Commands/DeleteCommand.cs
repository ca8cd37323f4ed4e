using System.Collections.Generic;
using System.Linq;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Base class that represents the command that enables the delete command.
    /// </summary>
    public class DeleteCommand : CommandBase
    {
        public DeleteCommand(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            // Deleting is blocked while a shape is selected or the active range is a table.
            if (WeltaTro.ActiveGrid == null || GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid)
                || WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsTable)
                return false;
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            CommandExtensions.FocusActiveGrid(WeltaTro);
            if (WeltaTro.ActiveGrid.CurrentCell != null)
            {
                // This list is changed in place, so the loop walks over a copy taken with ToList.
                List<int> resizedRows = WeltaTro.ActiveGrid.RowResizingController.ResizedRowCollection;
                GridRangeInfo deletedRows = WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;
                if (resizedRows.Count > 0 && this is DeleteSheetRowsCommand)
                {
                    // Only deleted rows move the rows below them: those are shifted up by the
                    // number of rows deleted, and the deleted rows' own entries are dropped.
                    // Example: resized rows {3, 7} with rows 3 to 4 deleted become {5}.
                    foreach (int row in resizedRows.Where(r => r >= deletedRows.Top).ToList())
                    {
                        if (row <= deletedRows.Bottom)
                        {
                            resizedRows.Remove(row);
                        }
                        else
                        {
                            resizedRows.Remove(row);
                            resizedRows.Add(row - deletedRows.Height);
                        }
                    }
                }
                WeltaTro.ActiveGrid.CurrentCell.Refresh();
                if (WeltaTro.SpreadsheetListener != null)
                    WeltaTro.SpreadsheetListener.OnCurrentCellStyleChanged.Invoke();
            }
            base.OnExecute(parameter);
        }
    }
}

using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Command class to delete all the cell contents on selecting the delete command
    /// </summary>
    public class DeleteCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"></param>
        /// <param name="commandName"></param>
        public DeleteCommand(WeltaTro spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Return whether the command can execute or not
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public override bool OnCanExecute(object parameter)
        {
            // Tables and shape selections are excluded, and a null grid disables every derived
            // command through this check.
            if (this.WeltaTro.ActiveGrid == null || GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid) || this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsTable)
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
           // Focus returns to the grid first so the refreshed current cell and later key input
           // land there.
           this.WeltaTro.FocusActiveGrid();
            if (this.WeltaTro.ActiveGrid.CurrentCell != null)
            {
                // Manually resized row indexes below deleted rows are shifted to stay aligned
                // after the rows above them disappear.
                var resizedRows = this.WeltaTro.ActiveGrid.RowResizingController.ResizedRowCollection;
                var deletedRows = this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;
                if (resizedRows.Count > 0 && this is DeleteSheetRowsCommand)
                {
                    // Materialised with ToList because the loop edits the collection it was
                    // filtered from.
                    var rows = resizedRows.Where(row => row >= deletedRows.Top).ToList();
                    foreach (var row in rows)
                    {
                        // The deleted rows themselves are dropped; e.g. with rows 5 to 6 deleted,
                        // entries 5 and 8 become just 6.
                        if (row <= deletedRows.Bottom)
                            resizedRows.Remove(row);
                        else
                        {
                            resizedRows.Remove(row);
                            resizedRows.Add(row - deletedRows.Height);
                        }
                    }
                }
                // Refreshes current cell display and style listeners after the content change.
                this.WeltaTro.ActiveGrid.CurrentCell.Refresh();
                if (this.WeltaTro.SpreadsheetListener != null)
                    this.WeltaTro.SpreadsheetListener.OnCurrentCellStyleChanged();
            }

            if (this.WeltaTro.Commands != null)
                this.WeltaTro.Commands.RaiseCommandExecuted(CommandName);
            base.OnExecute(parameter);
        }
    }
}

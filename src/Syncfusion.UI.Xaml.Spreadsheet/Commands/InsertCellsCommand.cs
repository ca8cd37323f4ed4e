using System;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Inserts cells at the selection: whole rows or columns go to the row and column commands,
    /// other ranges ask which way to shift the cells.
    /// </summary>
    public class InsertCellsCommand : InsertCommand
    {
        public InsertCellsCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            if (this.WeltaTro.Workbook == null)
                return base.OnCanExecute(parameter);

            IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
            // Protected sheets, tables and shape selections cannot have cells inserted.
            if (this.WeltaTro.ActiveGrid == null || sheet.IsPasswordProtected || this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsTable || GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid))
                return false;
            return true;
        }

        protected override async void OnExecute(object parameter)
        {
            IWorksheet selectedSheet = this.WeltaTro.Workbook.ActiveSheet;
            if (selectedSheet == null)
                throw new InvalidOperationException(this.ToString() + "ActiveWorksheet can't be null");

            if (this.WeltaTro.ActiveGrid.SelectedRanges.Count > 1)
            {
                // Inserting at several selected ranges is refused with a message.
                await this.WeltaTro.DisplayMessageBox(GridResourceWrapper.InsertDeleteCellsError, MessageBoxType.OK);
                return;
            }

            GridRangeInfo insertedGridRange = this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;
            if (insertedGridRange.RangeType == GridRangeInfoType.Column)
            {
                this.WeltaTro.Commands.InsertSheetColumns.Execute(null);
            }
            else if (insertedGridRange.RangeType == GridRangeInfoType.Row)
            {
                this.WeltaTro.Commands.InsertSheetRows.Execute(null);
            }
            else
            {
                // InsertDeleteCells true puts the shared page in insert mode.
                var insertCellsPage = new InsertDeleteCellsPage(this.CommandName)
                {
                    WeltaTro = this.WeltaTro,
                    Title = GridResourceWrapper.Insert,
                    WorkSheet = selectedSheet,
                    InsertDeleteCells = true
                };
                insertCellsPage.ShowDialog();
            }
            this.WeltaTro.ActiveGrid.InvalidateCells(true);
        }
    }
}

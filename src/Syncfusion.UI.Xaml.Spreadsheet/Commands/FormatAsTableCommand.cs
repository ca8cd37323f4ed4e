using System;
using System.Linq;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Opens the format-as-table page for the selection, with the table style given as the
    /// parameter (a <see cref="TableBuiltInStyles"/> value or its name).
    /// </summary>
    public class FormatAsTableCommand : FormatCommand
    {
        public FormatAsTableCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            if (this.WeltaTro.ActiveGrid == null || this.WeltaTro.Workbook.ActiveSheet.IsPasswordProtected || GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid))
                return false;
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            TableBuiltInStyles style;
            if (parameter is TableBuiltInStyles)
                style = (TableBuiltInStyles)parameter;
            else if (parameter == null || !Enum.TryParse(parameter.ToString(), out style))
                style = TableBuiltInStyles.TableStyleLight1;

            IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
            GridRangeInfo gridRange = GridExcelHelper.GetExpandRange(this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange, this.WeltaTro.ActiveGrid);
            IRange range = sheet[GridExcelHelper.ConvertGridRangeToExcelRange(gridRange, this.WeltaTro.ActiveGrid)];
            // A range that overlaps a table already on the sheet cannot become another table.
            bool intersectsTable = sheet.ListObjects.Cast<IListObject>().Any(table => GridExcelHelper.ConvertExcelRangeToGridRange(table.Location).IntersectsWith(gridRange));

            var page = new FormatAsTablePage(CommandName)
            {
                WeltaTro = this.WeltaTro,
                WorkSheet = sheet,
                Title = GridResourceWrapper.FormatAsTableWindowTitle,
                Value = range,
                Text = "=" + range.AddressLocal,
                TableStyle = style,
                IsRangeSingleCell = gridRange.Height == 1 && gridRange.Width == 1,
                IsIntersectCell = intersectsTable
            };
            page.ShowDialog();
        }
    }
}

/*
 * Applies a text rotation, chosen by a menu parameter string, to every selected range of the
 * active grid. When history is enabled, each range is snapshotted cell by cell and row by row
 * before its style rotation is toggled. Rows not marked as resized are then refitted and the range
 * is repainted. All the work runs inside one history transaction that opens first and is committed
 * last.
 */
using System;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    public class OrientationCommand : AlignmentCommand
    {
        /// <summary>
        /// Passes the spreadsheet control and command name straight to the alignment command base.
        /// </summary>
        public OrientationCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {

        }
        /// <summary>
        /// Adds no checks of its own; availability is decided entirely by the base command.
        /// </summary>
        public override bool OnCanExecute(Object parameter)
        {
            return base.OnCanExecute(parameter);
        }
        protected override void OnExecute(Object parameter)
        {
            // Opened before any push, so every snapshot below joins one transaction that is
            // committed at the end.
            WeltaTro.HistoryManager.BeginTransaction("Orientation");
            Syncfusion.XlsIO.IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
            // Stays 0 for FormatCellAlignment or any unrecognized string; parameter must be
            // non-null because ToString is called on it.
            int rotate = 0;
            string par = parameter.ToString();
            switch (par)
            {
                case "Counterclockwise":
                    // These switch cases map each menu parameter string to the rotation value
                    // stored in the cell style. Counterclockwise is 45, Clockwise 135, down 180 and
                    // up 90.
                    rotate = 45;
                    break;
                case "Clockwise":
                    rotate = 135;
                    break;
                case "RotateTextDown":
                    rotate = 180;
                    break;
                case "RotateTextUp":
                    rotate = 90;
                    break;
                case "FormatCellAlignment":
                    break;

            }

            //Set Orientation to Selected Range
            foreach (Syncfusion.Windows.Forms.CellGrid.GridRangeInfo selectedRange in this.WeltaTro.ActiveGrid.SelectedRanges)
            {
                // The style is set through the Excel address of the selection, while history,
                // autofit and repaint use the range from GetExpandRange.
                string range = Syncfusion.Windows.Forms.Spreadsheet.Helpers.GridExcelHelper.ConvertGridRangeToExcelRange(selectedRange, this.WeltaTro.ActiveGrid);
                Syncfusion.Windows.Forms.CellGrid.GridRangeInfo expandedRange = Syncfusion.Windows.Forms.Spreadsheet.Helpers.GridExcelHelper.GetExpandRange(selectedRange,this.WeltaTro.ActiveGrid);
                // Snapshots are pushed before the style changes, so they capture the old rotation
                // and row heights.
                if (this.WeltaTro.HistoryManager.Enabled)
                {
                    for (int i = expandedRange.Top; i <= expandedRange.Bottom; i++)
                    {
                        for (int j = expandedRange.Left; j <= expandedRange.Right; j++)
                        {
                            this.WeltaTro.HistoryManager.Push(new Syncfusion.Windows.Forms.Spreadsheet.History.HistoryOrientationCommand(sheet[i, j], this.WeltaTro));
                        }
                        this.WeltaTro.HistoryManager.Push(new Syncfusion.Windows.Forms.Spreadsheet.History.HistoryAutoFitRowHeightCommand(sheet[i, expandedRange.Left, i, expandedRange.Right], this.WeltaTro, false));
                    }
                }
                Syncfusion.XlsIO.IStyle style = sheet[range].CellStyle;
                // Toggles the setting: repeating the current rotation resets it to 0, so Clockwise
                // on a 135 style gives 0, and on a 0 style gives 135.
                style.Rotation = style.Rotation == rotate ? 0 : rotate;
                this.WeltaTro.Commands.OnOrientationChanged();
                for (int i = expandedRange.Top; i <= expandedRange.Bottom; i++)
                {
                    // Rows in ResizedRowCollection keep their height; other rows are autofit in
                    // the sheet, then the sheet's height is copied into the grid.
                    if (!this.WeltaTro.ActiveGrid.RowResizingController.ResizedRowCollection.Contains(i))
                    {
                        this.WeltaTro.ActiveSheet.AutofitRow(i);
                        this.WeltaTro.ActiveGrid.SetRowHeight(i, i, this.WeltaTro.ActiveGrid.GetRowHeightFromSheet(i));
                    }
                }
                // Repaints the expanded range so cells with new rotation or row height are
                // redrawn.
                this.WeltaTro.ActiveGrid.InvalidateCell(expandedRange, true);
            }
            this.WeltaTro.HistoryManager.CommitTransaction();
            // Runs the base alignment command's execution after the transaction has been
            // committed.
            base.OnExecute(parameter);
        }
    }

}

/*
 * Records and replays an auto-fit change to row heights. The constructor saves the first row's
 * height and that row's bad-font-height flag, creating the row's storage when needed. Execute
 * pushes an inverse command onto the opposite stack. It then auto-fits each row of the range or
 * restores the saved height, and syncs the first row's height into the grid.
 */
using System;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation.Collections;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO.Interfaces;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    public class HistoryAutoFitRowHeightCommand:HistoryCommand
    {
        private bool IsAutofit
        {
            get;
            set;
        }

        private double OldHeight
        {
            get;
            set;
        }

        private bool IsBadFontHeight
        {
            get;
            set;
        }

        public HistoryAutoFitRowHeightCommand(IRange range, Spreadsheet weltaTro, bool isAutofit)
        {
            Range = range;
            WeltaTro = weltaTro;
            this.IsAutofit = isAutofit;
            this.OldHeight = range.RowHeight;
            // The row is fetched or created on the active sheet using Range.Row - 1, so row 5 of
            // the range is requested as index 4.
            RowStorage row = WorksheetHelper.GetOrCreateRow((this.WeltaTro.ActiveSheet as IInternalWorksheet), range.Row - 1, true);
            IsBadFontHeight = row.IsBadFontHeight;
        }

        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    WeltaTro.HistoryManager.RedoStack.Push(new HistoryAutoFitRowHeightCommand(Range, WeltaTro, !IsAutofit));
                    break;
                case CommandMode.Redo:
                    WeltaTro.HistoryManager.UndoStack.Push(new HistoryAutoFitRowHeightCommand(Range, WeltaTro, !IsAutofit));
                    break;
            }
            SpreadsheetGrid grid = this.WeltaTro.GridCollection[this.Range.Worksheet.Name];
            // The bad-font-height flag takes precedence over IsAutofit. Even when auto-fit is
            // requested, a flagged row gets the saved height back through SetRowHeight instead of
            // being auto-fitted.
            if (IsAutofit && !IsBadFontHeight)
            {
                // One AutofitRow call is made per row from Range.Row to Range.LastRow, so rows 3
                // to 5 make three calls.
                for (int rowIndex = Range.Row; rowIndex <= Range.LastRow; rowIndex++)
                    WeltaTro.ActiveSheet.AutofitRow(rowIndex);
            }
            else if (IsBadFontHeight)
                Range.Worksheet.SetRowHeight(Range.Row, OldHeight);
            else
                (Range.Worksheet as WorksheetImpl).InnerSetRowHeight(Range.Row, OldHeight, false, MeasureUnits.Point, true);
            // Only Range.Row is copied from the sheet's height into the grid.
            grid.SetRowHeight(Range.Row, Range.Row, grid.GetRowHeightFromSheet(Range.Row));
            base.Execute(mode);
        }
    }
}

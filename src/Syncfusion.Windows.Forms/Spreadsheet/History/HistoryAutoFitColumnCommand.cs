/*
 * Records and replays an auto-fit change to a column's width. The constructor saves the range's
 * current column width. Execute first pushes a new command with the opposite flag onto the other
 * history stack. It then either auto-fits the range or puts the saved width back, and finally
 * copies the sheet's resulting width into the grid for the range's worksheet.
 */
using System;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    public class HistoryAutoFitColumnCommand : HistoryCommand
    {
        private bool IsAutofit
        {
            get;
            set;
        }

        private double OldWidth
        {
            get;
            set;
        }

        public HistoryAutoFitColumnCommand(IRange range, Spreadsheet weltaTro, bool isAutofit)
        {
            Range = range;
            WeltaTro = weltaTro;
            this.IsAutofit = isAutofit;
            // Saved at construction, so the inverse command pushed by Execute holds the width in
            // place before this command changes it.
            this.OldWidth = range.ColumnWidth;
        }

        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    WeltaTro.HistoryManager.RedoStack.Push(new HistoryAutoFitColumnCommand(Range, WeltaTro, !IsAutofit));
                    break;
                case CommandMode.Redo:
                    WeltaTro.HistoryManager.UndoStack.Push(new HistoryAutoFitColumnCommand(Range, WeltaTro, !IsAutofit));
                    break;
            }

            SpreadsheetGrid grid = this.WeltaTro.GridCollection[this.Range.Worksheet.Name];
            if (IsAutofit)
                Range.AutofitColumns();
            else
                Range.ColumnWidth = OldWidth;
            grid.SetColumnWidth(Range.Column, Range.Column, grid.GetColumnWidthFromSheet(Range.Column));
            base.Execute(mode);
        }
    }
}

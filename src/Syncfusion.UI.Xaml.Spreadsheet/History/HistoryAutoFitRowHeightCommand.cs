/*
 * Undoes and redoes row autofit by snapshotting the first row's height and its bad-font-height
 * flag at construction. Execute pushes a snapshot with the opposite flag onto the other stack. It
 * then autofits every row of the range, or writes the stored height back through one of two sheet
 * calls chosen by that flag. Finally it copies the first row's sheet height into the grid.
 */
using System.Windows;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO.Implementation.Collections;
using Syncfusion.XlsIO.Interfaces;


namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
	public class HistoryAutoFitRowHeightCommand : HistoryCommand
    {
        private bool IsAutofit { get; set; }

        private double OldHeight { get; set; }

        private bool IsBadFontHeight { get; set; }

        public HistoryAutoFitRowHeightCommand(IRange range,WeltaTro weltaTro, bool isAutofit = false)
        {           
            Range = range;
            this.WeltaTro = weltaTro;
            IsAutofit = isAutofit;
            OldHeight = range.RowHeight;            
            // Range rows are one-based, so Row - 1 indexes the row storage. The flag is read from
            // the active sheet's storage, not from Range.Worksheet.
            RowStorage rowStorage = (WorksheetHelper.GetOrCreateRow((this.WeltaTro.ActiveSheet as IInternalWorksheet), range.Row - 1, true));
            IsBadFontHeight = rowStorage.IsBadFontHeight;
        }

        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryAutoFitRowHeightCommand(Range, this.WeltaTro, !IsAutofit));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryAutoFitRowHeightCommand(Range, this.WeltaTro, !IsAutofit));
                    break;
                default:
                    break;
            }
            var grid = this.WeltaTro.GridCollection[Range.Worksheet.Name];           
            // The bad-font-height flag outranks autofit: when it is set, even a command with
            // IsAutofit true only writes OldHeight back through SetRowHeight.
            if (this.IsAutofit && !IsBadFontHeight)
            {
                for (int i = Range.Row; i <= Range.LastRow; i++)
                {
                    this.WeltaTro.ActiveSheet.AutofitRow(i);
                }
            }
            else if (IsBadFontHeight)
            {
                Range.Worksheet.SetRowHeight(Range.Row, OldHeight);
            }
            else
            {
                (Range.Worksheet as WorksheetImpl).InnerSetRowHeight(Range.Row, this.OldHeight, false, MeasureUnits.Point, true);
            }
           
            grid.SetRowHeight(Range.Row, Range.Row, grid.GetRowHeightFromSheet(Range.Row));
            base.Execute(mode);
        }
    }
}

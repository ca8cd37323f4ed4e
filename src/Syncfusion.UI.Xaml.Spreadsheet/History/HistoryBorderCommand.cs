/*
 * Saves and restores the line style and RGB colour of the four outer edges of a range for undo and
 * redo. The constructor reads all eight values while the cell style's AskAdjacent is cleared, then
 * sets it to true. Execute pushes a new snapshot of the current edges onto the opposite stack,
 * writes the saved values back, and lets the base class refresh the current cell.
 */
using System.Windows;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Windows.UI;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
	public class HistoryBorderCommand : HistoryCommand
    {
        private Color TopBorderColor { get; set; }
        private Color LeftBorderColor { get; set; }
        private Color RightBorderColor { get; set; }
        private Color BottomBorderColor { get; set; }
        private ExcelLineStyle RightBorderStyle { get; set; }
        private ExcelLineStyle BottomBorderStyle { get; set; }
        private ExcelLineStyle LeftBorderStyle { get; set; }
        private ExcelLineStyle TopBorderStyle { get; set; }

        public HistoryBorderCommand(IRange range,WeltaTro weltaTro)
        {
            Range = range;
            this.WeltaTro = weltaTro;
            (Range.CellStyle as  Syncfusion.XlsIO.Implementation.CellStyle).AskAdjacent = false;
            TopBorderStyle = Range.Borders[ExcelBordersIndex.EdgeTop].LineStyle;
            RightBorderStyle = Range.Borders[ExcelBordersIndex.EdgeRight].LineStyle;
            BottomBorderStyle = Range.Borders[ExcelBordersIndex.EdgeBottom].LineStyle;
            LeftBorderStyle = Range.Borders[ExcelBordersIndex.EdgeLeft].LineStyle;
            TopBorderColor = Range.Borders[ExcelBordersIndex.EdgeTop].ColorRGB;
            LeftBorderColor = Range.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB;
            RightBorderColor = Range.Borders[ExcelBordersIndex.EdgeRight].ColorRGB;
            BottomBorderColor = Range.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB;
            (Range.CellStyle as Syncfusion.XlsIO.Implementation.CellStyle).AskAdjacent = true;
        }

        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryBorderCommand(Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryBorderCommand(Range, this.WeltaTro));
                    break;
                default:
                    break;
            }
            // Each edge gets its style before its colour. Only the four outer edges are written,
            // so the inside borders of a multi-cell range are not touched.
            Range.Borders[ExcelBordersIndex.EdgeTop].LineStyle = TopBorderStyle;
            Range.Borders[ExcelBordersIndex.EdgeRight].LineStyle = RightBorderStyle;
            Range.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = BottomBorderStyle;
            Range.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = LeftBorderStyle;
            Range.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = TopBorderColor;
            Range.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = LeftBorderColor;
            Range.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = RightBorderColor;
            Range.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = BottomBorderColor;
            base.Execute(mode);
        }


    }
}

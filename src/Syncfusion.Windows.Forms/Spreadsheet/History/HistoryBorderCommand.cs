/*
 * Saves and restores the four outer edge borders of a range, keeping a line style and an RGB color
 * for each of the top, right, bottom and left edges. The constructor reads all eight values.
 * Execute pushes a snapshot of the current borders onto the opposite stack, then writes the saved
 * styles and colors back, so each undo or redo swaps the present and saved borders.
 */
using System;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    public class HistoryBorderCommand : HistoryCommand
    {
        /// <summary>
        /// Colors are kept as System.Drawing.Color values taken from each edge's ColorRGB.
        /// </summary>
        private System.Drawing.Color TopBorderColor
        {
            get;
            set;
        }

        private System.Drawing.Color LeftBorderColor
        {
            get;
            set;
        }

        private System.Drawing.Color RightBorderColor
        {
            get;
            set;
        }

        private System.Drawing.Color BottomBorderColor
        {
            get;
            set;
        }

        private ExcelLineStyle RightBorderStyle
        {
            get;
            set;
        }

        private ExcelLineStyle BottomBorderStyle
        {
            get;
            set;
        }

        private ExcelLineStyle LeftBorderStyle
        {
            get;
            set;
        }

        private ExcelLineStyle TopBorderStyle
        {
            get;
            set;
        }

        public HistoryBorderCommand(IRange range, Spreadsheet weltaTro)
        {
            Range = range;
            WeltaTro = weltaTro;
            (Range.CellStyle as CellStyle).AskAdjacent = false;
            // All eight reads happen between the two AskAdjacent assignments, so every style and
            // color is read while that setting is false. The setting is restored to true before
            // the constructor returns.
            TopBorderStyle = Range.Borders[ExcelBordersIndex.EdgeTop].LineStyle;
            RightBorderStyle = Range.Borders[ExcelBordersIndex.EdgeRight].LineStyle;
            BottomBorderStyle = Range.Borders[ExcelBordersIndex.EdgeBottom].LineStyle;
            LeftBorderStyle = Range.Borders[ExcelBordersIndex.EdgeLeft].LineStyle;
            TopBorderColor = Range.Borders[ExcelBordersIndex.EdgeTop].ColorRGB;
            LeftBorderColor = Range.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB;
            RightBorderColor = Range.Borders[ExcelBordersIndex.EdgeRight].ColorRGB;
            BottomBorderColor = Range.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB;
            (Range.CellStyle as CellStyle).AskAdjacent = true;
        }

        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    WeltaTro.HistoryManager.RedoStack.Push(new HistoryBorderCommand(Range, WeltaTro));
                    break;
                case CommandMode.Redo:
                    WeltaTro.HistoryManager.UndoStack.Push(new HistoryBorderCommand(Range, WeltaTro));
                    break;
            }
            // Styles are written before colors. All values come from this command's snapshot,
            // because the range's state from before this call is already saved in the command
            // pushed above.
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

/*
 * Undoes and redoes a cell's value together with its entry in the spreadsheet's parsed-formula
 * map, keyed by a cell reference string. The constructor saves the range's value. Execute takes
 * the current map entry out and hands it to the inverse command pushed onto the opposite stack. It
 * then puts back this command's saved entry and writes the saved value through the grid.
 */
using System;
using System.Collections.Generic;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    public class HistoryCellValueCommand : HistoryCommand
    {
        internal Syncfusion.Windows.Forms.CellGrid.GridRangeInfoList FloatingCellRanges
        {
            get;
            set;
        }

        private string OldValue
        {
            get;
            set;
        }

        private string ParsedFormula
        {
            get;
            set;
        }

        private string CellRef
        {
            get;
            set;
        }

        public HistoryCellValueCommand(IRange range, Spreadsheet weltaTro, string parsedFormula, string cellRef)
        {
            Range = range;
            OldValue = range.Value;
            WeltaTro = weltaTro;
            ParsedFormula = parsedFormula;
            CellRef = cellRef;

            FloatingCellRanges = Syncfusion.Windows.Forms.CellGrid.GridRangeInfoList.Empty;
        }
        public override void Execute(CommandMode mode)
        {
            string fml;
            // The current entry is removed before the saved one is added, which leaves at most one
            // entry per CellRef. When no entry exists, fml is null and the inverse command later
            // adds nothing.
            if (this.WeltaTro.ParsedFormulas.TryGetValue(CellRef, out fml))
            {
                this.WeltaTro.ParsedFormulas.Remove(CellRef);
            }
            switch (mode)
            {
                case CommandMode.Undo:
                    WeltaTro.HistoryManager.RedoStack.Push(new HistoryCellValueCommand(Range, WeltaTro, fml, CellRef));
                    break;
                case CommandMode.Redo:
                    WeltaTro.HistoryManager.UndoStack.Push(new HistoryCellValueCommand(Range, WeltaTro, fml, CellRef));
                    break;
            }
            if (!string.IsNullOrEmpty(ParsedFormula))
                this.WeltaTro.ParsedFormulas.Add(CellRef, ParsedFormula);
            SpreadsheetGrid grid = this.WeltaTro.GridCollection[Range.Worksheet.Name];
            grid.SetCellValue(Range, OldValue);
            grid.GraphicModel.InvalidateGraphicObjects();
            // Each range listed in FloatingCellRanges is repainted. The list is empty unless it is
            // set after construction.
            FloatingCellRanges.ForEach(r =>
            {
                grid.InvalidateCell(r, true);
            });
            base.Execute(mode);
        }
    }
}

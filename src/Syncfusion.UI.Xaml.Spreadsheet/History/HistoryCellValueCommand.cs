/*
 * Undoes and redoes a cell edit by pairing the cell's old value with the parsed formula stored
 * under its reference in WeltaTro.ParsedFormulas. Execute moves the current dictionary entry into
 * the opposite snapshot and installs this command's own entry. It then writes the old value back
 * through the grid.
 */
using System.Collections.Generic;
using System.Windows;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Parser;
using Syncfusion.XlsIO.Parser.Biff_Records;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
	public class HistoryCellValueCommand : HistoryCommand
    {
        private string OldValue { get; set; }

        private string ParsedFormula { get; set; }

        private string CellRef { get; set; }

        public HistoryCellValueCommand(IRange range, WeltaTro weltaTro, string parsedFormula, string cellRef)
        {
            Range = range;
            OldValue = range.Value;
            this.WeltaTro = weltaTro;
            ParsedFormula = parsedFormula;
            CellRef = cellRef;
        }

        public override void Execute(CommandMode mode)
        {
            string old;
            // Removing the entry first keeps the Add below from meeting an existing key. When
            // there is no entry, old stays at its default, and because of the IsNullOrEmpty check
            // the opposite command adds nothing.
            if (this.WeltaTro.ParsedFormulas.TryGetValue(this.CellRef, out old))
            {
                this.WeltaTro.ParsedFormulas.Remove(CellRef);
            }
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryCellValueCommand(Range, this.WeltaTro, old, CellRef));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryCellValueCommand(Range, this.WeltaTro, old, CellRef));
                    break;
                default:
                    break;
            }
            if (!string.IsNullOrEmpty(this.ParsedFormula))
            {
                this.WeltaTro.ParsedFormulas.Add(this.CellRef, ParsedFormula);
            }
            var grid = this.WeltaTro.GridCollection[Range.Worksheet.Name];
            // The value is applied through the grid rather than directly on Range, and graphic
            // objects are invalidated afterwards.
            grid.SetCellValue(Range, OldValue);
            grid.GraphicModel.InvalidateGraphicObjects();
            base.Execute(mode);
        }

    }
}

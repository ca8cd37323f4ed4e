/*
 * Base class for the spreadsheet's history commands, holding a description and the shared last
 * step of Execute. Subclasses push their inverse and apply their change first, then call
 * base.Execute. When no transaction is open and Range is set, that step moves the current cell of
 * the range's grid to the range's first row and column and repaints it.
 */
using System;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    public abstract class HistoryCommand : HistoryCommandBase
    {
        string _description;

        public override string Description
        {
            get
            {
                return _description;
            }
        }

        protected HistoryCommand()
        {
            // Only this constructor sets an empty description. With the other constructor,
            // Description stays null until SetDescription is called.
            _description = String.Empty;
        }

        protected HistoryCommand(Spreadsheet weltaTro)
        {
            this.WeltaTro = weltaTro;
        }

        public HistoryCommandBase Pop(CommandMode mode)
        {
            if (mode == CommandMode.Redo)
                return this.WeltaTro.HistoryManager.RedoStack.Pop();
            return this.WeltaTro.HistoryManager.UndoStack.Pop();
        }

        protected void SetDescription(string value)
        {
            _description = value;
        }

        public override void Execute(CommandMode mode)
        {
            if(!WeltaTro.HistoryManager.InTransaction && Range != null)
            {
                SpreadsheetGrid curGrid = this.WeltaTro.GridCollection[this.Range.Worksheet.Name];
                HistoryManagerHelper.UpdateGridSelectionFrame(this.WeltaTro, curGrid, null, this.Range.Row, this.Range.Column);
                curGrid.CurrentCell.MoveCurrentCell(this.Range.Row, Range.Column);
                curGrid.InvalidateCell(Range.Row, this.Range.Column);
                this.WeltaTro.RefreshCurrentCell();
            }         
        }
    }
}

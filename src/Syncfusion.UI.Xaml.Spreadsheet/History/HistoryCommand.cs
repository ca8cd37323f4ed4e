/*
 * Base for the spreadsheet history commands. It holds a description and provides Pop for taking
 * the next command off the undo or redo stack. Its Execute moves the selection frame and current
 * cell to the range's top-left cell and refreshes it, unless the history manager is inside a
 * transaction.
 */
using System;
using System.Windows;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
	public abstract class HistoryCommand : HistoryCommandBase
    {
        private string _description;

        protected HistoryCommand()
            : base()
        {
            this._description = String.Empty;
        }

        /// <summary>
        /// This constructor does not set _description, so Description returns null for commands
        /// built this way, unlike the empty string set by the parameterless constructor.
        /// </summary>
        protected HistoryCommand(WeltaTro weltaTro)
        {
            this.WeltaTro = weltaTro;
        }

        public override string Description { get { return this._description; } }

        public HistoryCommandBase Pop(CommandMode mode)
        {
            // Undo, and any mode other than Redo, reads from the undo stack.
            if (mode != CommandMode.Redo)
                return this.WeltaTro.HistoryManager.UndoStack.Pop();
            else
                return this.WeltaTro.HistoryManager.RedoStack.Pop();
        }

        protected void SetDescription(string value)
        {
            this._description = value;
        }

        public override void Execute(CommandMode mode)
        {
            if (this.WeltaTro.HistoryManager.InTransaction)
                return;
            var grid = this.WeltaTro.GridCollection[Range.Worksheet.Name];
            HistoryManagerHelper.UpdateGridSelectionFrame(this.WeltaTro, grid, null, Range.Row, Range.Column);          
            grid.CurrentCell.MoveCurrentCell(Range.Row, this.Range.Column);           
            grid.InvalidateCell(Range.Row, Range.Column);                    
            this.WeltaTro.RefreshCurrentCell();            
        }

    }
}

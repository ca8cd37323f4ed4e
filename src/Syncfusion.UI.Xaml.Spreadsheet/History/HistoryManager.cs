using System;
using System.Collections.Generic;
using System.Linq;

using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;

using Windows.Foundation.Collections;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// This handles the undo and redo operation in spreadsheet.
    /// </summary>
    public sealed class HistoryManager : IDisposable
    {
        private Stack<HistoryCommandBase> _undoStack;
        private Stack<HistoryCommandBase> _redoStack;

        private string _transactionName = string.Empty;

        /// <summary>
        /// Initializes a new instance of the history manager class.
        /// </summary>
        public HistoryManager(WeltaTro weltaTro)
        {
            this.WeltaTro = weltaTro;
            Enabled = true;
        }

        /// <summary>
        /// Gets the redo stack, which contains the logical units.
        /// </summary>
        public Stack<HistoryCommandBase> RedoStack
        {
            // Created on first access, so a Dispose that nulls the field does not leave callers
            // with a null stack.
            get { return _redoStack ?? (_redoStack = new Stack<HistoryCommandBase>()); }
        }

        /// <summary>
        /// Gets the undo stack, which contains the logical units.
        /// </summary>
        public Stack<HistoryCommandBase> UndoStack
        {
            get { return _undoStack ?? (_undoStack = new Stack<HistoryCommandBase>()); }
        }

        internal string TransactionName
        {
            get
            {
                return _transactionName;
            }
        }

        internal bool InTransaction { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the history is recorded.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the history is recorded; otherwise, <c>false</c>.
        /// </value>
        public bool Enabled { get; set; }

        /// <summary>
        /// This gets or sets the spreadsheet.
        /// </summary>
        internal WeltaTro WeltaTro { get; set; }

        /// <summary>
        /// Returns null when the chosen stack is empty; any other mode also returns null.
        /// </summary>
        private HistoryCommandBase Pop(CommandMode mode)
        {
            Stack<HistoryCommandBase> stack = UndoStack;

            switch (mode)
            {
                case CommandMode.Undo:
                    if (stack.Count > 0)
                        return stack.Pop();
                    break;
                case CommandMode.Redo:
                    if (RedoStack.Count > 0)
                        return RedoStack.Pop();
                    break;
            }
            return null;
        }

        /// <summary>
        /// Pushes undo commands onto the undo stack.
        /// </summary>
        /// <param name="cmd">command to be updated.</param>
        public void Push(HistoryCommandBase cmd)
        {
            // Any new command makes the redo history stale, so the redo stack is emptied on every
            // push, including the null marker and the commands inside a transaction.
            UndoStack.Push(cmd);
            RedoStack.Clear();
        }

        /// <summary>
        /// Begins a transaction.
        /// </summary>
        /// <param name="s">Descriptive Name for this group of operations.</param>
        public void BeginTransaction(string s)
        {
            if (!Enabled)
                return;

            if (InTransaction)
            {
                // Transactions do not nest; a second Begin before a Commit is a caller error
                // rather than being merged.
                throw new InvalidOperationException(
                    "BeginTransaction without CommitTransaction");
            }

            // The null pushed here opens the group of commands recorded until the matching commit.
            Push(null);

            _transactionName = s;
            InTransaction = true;
        }

        /// <summary>
        /// Commits a transaction.
        /// </summary>
        public void CommitTransaction()
        {
            if (!Enabled)
                return;

            if (!InTransaction)
            {
                throw new InvalidOperationException(
                    "CommitTransaction without BeginTransaction");
            }

            //// Avoid history while selecting shape.
            if (!WeltaTro.ActiveGrid.HasSelectedShapes())
            {
                // The command records the current selection and current cell so that undo and redo
                // can restore them. It is pushed last, so it is the first command popped on undo.
                HistoryTransactionCommand cmd = new HistoryTransactionCommand(WeltaTro, GetExcelRanges(), WeltaTro.ActiveGrid.CurrentCell);
                Push(cmd);
            }
            // The name and flag are reset even when shape selection skipped the push, so the next
            // BeginTransaction does not throw.
            _transactionName = string.Empty;
            InTransaction = false;
        }


        /// <summary>
        /// Commit the Transaction with ranges.
        /// </summary>
        /// <param name="ranges">selected ranges.</param>
        public void CommitTransaction(IRange[] ranges)
        {
            if (!Enabled)
                return;

            if (!InTransaction)
            {
                throw new InvalidOperationException(
                    "CommitTransaction without BeginTransaction");
            }

            // Same as the overload without ranges, except the caller supplies the ranges and no
            // shape check is made.
            HistoryTransactionCommand cmd = new HistoryTransactionCommand(WeltaTro, ranges, WeltaTro.ActiveGrid.CurrentCell);
            Push(cmd);
            _transactionName = string.Empty;
            InTransaction = false;
        }

        /// <summary>
        /// Gets the selected ranges as worksheet ranges.
        /// </summary>
        /// <returns>Range collection.</returns>
        private IRange[] GetExcelRanges()
        {
            SpreadsheetGrid grid = WeltaTro.ActiveGrid;
            // Holds one worksheet range per selected grid range, in selection order.
            IRange[] ranges = new IRange[grid.SelectedRanges.Count];
            int i = 0;
            foreach (string range in grid.SelectedRanges.Select(item => item.ConvertGridRangeToExcelRange(grid)))
            {
                ranges[i] = grid.Worksheet[range];
                i += 1;
            }

            return ranges;
        }

        /// <summary>
        /// Performs undo operation.
        /// </summary>
        public void Undo()
        {
            Execute(CommandMode.Undo);
        }

        /// <summary>
        /// Performs redo operation.
        /// </summary>
        public void Redo()
        {
            Execute(CommandMode.Redo);
        }

        /// <summary>
        /// Performs the method based on the command.
        /// </summary>
        /// <param name="mode">determines the action.</param>
        void Execute(CommandMode mode)
        {
            if (!Enabled)
                return;

            // A null result ends the call on an empty stack; the null transaction marker ends it
            // in the same way.
            var cmd = Pop(mode);

            try
            {
                if (cmd == null) return;

                // Commands whose sheet is not visible are dropped and never replayed. If popping
                // runs out, cmd becomes null and the resulting exception is swallowed below.
                while (cmd.Range.Worksheet.Visibility != WorksheetVisibility.Visible)
                {
                    cmd = Pop(mode);
                }

                // Any exception from replay is swallowed, so a failed undo or redo only loses the
                // popped command.
                cmd.Execute(mode);

            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Clears both RedoStack and UndoStack.
        /// </summary>
        public void Reset()
        {
            if (UndoStack != null)
                UndoStack.Clear();

            if (RedoStack != null)
                RedoStack.Clear();
        }

        internal void OnkeyDown(KeyRoutedEventArgs e)
        {
            // While a cell is being edited, Ctrl+Z and Ctrl+Y are left to the editor.
            if (WeltaTro.ActiveGrid.CurrentCell.IsEditing)
            {
                return;
            }

            switch (e.Key)
            {
                case Windows.System.VirtualKey.Y:
                    if (SelectionHelper.CheckControlKeyPressed())
                    {
                        Redo();
                        e.Handled = true;
                    }
                    break;
                case Windows.System.VirtualKey.Z:
                    if (SelectionHelper.CheckControlKeyPressed())
                    {
                        Undo();
                        e.Handled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Performs tasks associated with freeing, releasing, or resetting managed resources.
        /// </summary>
        public void Dispose()
        {
            // The stack properties are read before the fields are nulled, so each stack is cleared
            // and then dropped.
            RedoStack.Clear();
            UndoStack.Clear();
            WeltaTro = null;
            _redoStack = null;
            _undoStack = null;
        }

    }
}

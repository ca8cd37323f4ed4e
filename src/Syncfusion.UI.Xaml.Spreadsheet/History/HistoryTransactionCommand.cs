using System;
using System.Collections.Generic;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.CellGrid;
using System.Collections;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Represents a history transaction command in the Spreadsheet component.
    /// </summary>
    public class HistoryTransactionCommand : HistoryCommandBase
    {
        #region Fields

        /// <summary>
        /// Contains the description of the transaction.
        /// </summary>
        private readonly string _description;

        /// <summary>
        /// Contains the selected ranges in history transaction commands.
        /// </summary>
        private readonly XlsIO.IRange[] _ranges;
        #endregion
        #region Private Properties
        /// <summary>
        /// Gets the grid column in history transaction commands.
        /// </summary>
        /// <value>
        /// A <see cref="Syncfusion.UI.Xaml.CellGrid.GridColumn"/> value.
        /// </value>
        GridColumn Column { get; set; }

        /// <summary>
        /// Gets the current cell row.
        /// </summary>
        /// <value>
        /// Returns the integer value.
        /// </value>
        int CurrentCellRow { get; set; }

        /// <summary>
        /// Gets the current cell column.
        /// </summary>
        /// <value>
        /// Returns the integer value.
        /// </value>
        int CurrentCellCol { get; set; }
        #endregion
        #region OverRide Properties

        /// <summary>
        /// Gets the name of the history transaction command.
        /// </summary>
        /// <value>
        /// Returns the description of the transaction
        /// </value>
        public override string Description { get { return _description; } }
        #endregion

        #region Internal Property

        /// <summary>
        /// Gets the selected ranges.
        /// </summary>
        /// <value>
        /// Returns the collection of <see cref="Syncfusion.XlsIO.IRange"/> value.
        /// </value>
        internal XlsIO.IRange[] Ranges { get { return _ranges; } }
        #endregion

        #region Public Property

        /// <summary>
        /// Gets the command stack.
        /// </summary>
        /// <value>
        /// A <see cref="System.Collections.Generic.Stack"/>.
        /// </value>
        public Stack<HistoryCommandBase> Stack { get { return _stack; } }

        /// <summary>
        /// Represents the command stack.
        /// </summary>
        private readonly Stack<HistoryCommandBase> _stack = new Stack<HistoryCommandBase>();

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryTransactionCommand"/> class.
        /// </summary>
        /// <param name="weltaTro">Represents the <see cref="Syncfusion.UI.Xaml.Spreadsheet.WeltaTro"/> value.</param>
        /// <param name="ranges">Represents the <see cref="Syncfusion.XlsIO.IRange"/> value.</param>
        /// <param name="currentCell">Represents the instance of <see cref="Syncfusion.UI.Xaml.CellGrid.GridCurrentCell"/>.</param>
        public HistoryTransactionCommand(WeltaTro weltaTro, XlsIO.IRange[] ranges, GridCurrentCell currentCell)
        {
            // The first range supplies Range, whose worksheet picks the grid after Execute, so an
            // empty array throws here.
            this._ranges = ranges;
            this.Range = ranges[0];
            CurrentCellCol = currentCell.ColumnIndex;
            CurrentCellRow = currentCell.RowIndex;
            Column = currentCell.Column;
            this.WeltaTro = weltaTro;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryTransactionCommand"/> class.
        /// </summary>
        /// <param name="weltaTro">Represents the <see cref="Syncfusion.UI.Xaml.Spreadsheet.WeltaTro"/> value.</param>
        /// <param name="ranges">Represents the <see cref="Syncfusion.XlsIO.IRange"/> value.</param>
        /// <param name="row">Represents the current cell row.</param>
        /// <param name="col">Represents the current cell column.</param>
        /// <param name="column">Represents the instance of <see cref="Syncfusion.UI.Xaml.CellGrid.GridColumn"/>.</param>
        public HistoryTransactionCommand(WeltaTro weltaTro, XlsIO.IRange[] ranges, int row, int col, GridColumn column)
        {
            this._ranges = ranges;
            this.Range = ranges[0];
            CurrentCellCol = col;
            CurrentCellRow = row;
            Column = column;
            this.WeltaTro = weltaTro;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryTransactionCommand"/> class.
        /// </summary>
        /// <param name="weltaTro">Represents the <see cref="Syncfusion.UI.Xaml.Spreadsheet.WeltaTro"/> value.</param>
        /// <param name="description">Represents the <see cref="System.String"/> value.</param>
        public HistoryTransactionCommand(WeltaTro weltaTro, string description)
        {
            // This overload never sets Ranges or Range, so Execute on an instance built this way
            // has no worksheet to select into.
            this.WeltaTro = weltaTro;
            this._description = description;
            // The field is replaced by the manager's undo stack, so Push on this instance lands
            // directly on the shared undo history.
            this._stack = this.WeltaTro.HistoryManager.UndoStack;
        }
        #endregion

        #region Command Modes

        /// <summary>
        /// Executes the history transaction command.
        /// </summary>
        /// <param name="mode">Defines the mode of the command execution.
        /// Modes Undo and Redo supported.</param>
        /// <seealso cref="Syncfusion.UI.Xaml.Spreadsheet.History.CommandMode"/>
        public override void Execute(CommandMode mode)
        {
            // The finally block clears InTransaction even if a grouped command throws, so later
            // edits are not swallowed into a broken group.
            try
            {
                if (mode == CommandMode.Undo)
                {
                    // A null is pushed onto the opposite stack as the group boundary; commands run
                    // below push their inverses above it, so the group reverses as one step later.
                    WeltaTro.HistoryManager.RedoStack.Push(null);
                }
                else
                {
                    WeltaTro.HistoryManager.UndoStack.Push(null);
                }
                WeltaTro.HistoryManager.InTransaction = true;
                // Commands are popped until the null pushed when the group was recorded; a stack
                // with no null below this group would throw once empty.
                while (true)
                {
                    HistoryCommandBase historyCommand = Pop(mode);
                    if (historyCommand == null) break;
                    historyCommand.Execute(mode);
                }
                WeltaTro.HistoryManager.InTransaction = false;
                if (mode == CommandMode.Undo)
                {
                    // The transaction marker itself goes on top of the opposite stack, above the
                    // inverses and their null boundary, so the next undo or redo starts from this
                    // group.
                    HistoryTransactionCommand reverseFonCommand = new HistoryTransactionCommand(WeltaTro, Ranges, CurrentCellRow, CurrentCellCol, Column);
                    WeltaTro.HistoryManager.RedoStack.Push(reverseFonCommand);
                }
                else
                {
                    HistoryTransactionCommand reverseFonCommand = new HistoryTransactionCommand(WeltaTro, Ranges, CurrentCellRow, CurrentCellCol, Column);
                    WeltaTro.HistoryManager.UndoStack.Push(reverseFonCommand);
                }

                // Selection is restored after all commands have run, so the grid shows the cells
                // that were edited with the original current cell.
                SpreadsheetGrid grid = WeltaTro.GridCollection[Range.Worksheet.Name];
                // Clearing first keeps an earlier selection from merging with the restored ranges.
                grid.SelectionController.ClearSelection();
                grid.CurrentCell.SelectCurrentCell(CurrentCellRow, CurrentCellCol, Column);
                WeltaTro.RefreshCurrentCell();
                foreach (XlsIO.IRange range in Ranges)
                {
                    GridRangeInfo gridRange = GridExcelHelper.ConvertExcelRangeToGridRange(range, grid);
                    grid.SelectionController.AddSelection(gridRange);
                    // Each range is repainted because the grouped commands changed its formatting
                    // without redrawing it.
                    grid.InvalidateCell(gridRange, true);
                }
                HistoryManagerHelper.SetGridFocus(this.WeltaTro,grid);
            }
            finally
            {
                // Reached on both normal and failed exits, leaving the manager out of transaction
                // mode either way.
                WeltaTro.HistoryManager.InTransaction = false;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Pushes the specified command to the command stack.
        /// </summary>
        /// <param name="cmd">History command to be pushed to the command stack.</param>
        public void Push(HistoryCommandBase cmd)
        {
            _stack.Push(cmd);
        }

        /// <summary>
        /// Returns the command from the top of the command stack.
        /// </summary>
        /// <returns>Returns the <see cref="Syncfusion.UI.Xaml.Spreadsheet.History.HistoryCommandBase"/> value.</returns>
        public HistoryCommandBase Peek()
        {
           return _stack.Peek();
        }

        /// <summary>
        /// Removes and returns the command at the top of the command stack,
        /// depending on the command mode.
        /// </summary>
        /// <param name="mode">Mode of the command execution.
        /// Modes Undo and Redo supported.</param>
        /// <returns>Returns the <see cref="Syncfusion.UI.Xaml.Spreadsheet.History.HistoryCommandBase"/>.</returns>
        /// <seealso cref="Syncfusion.UI.Xaml.Spreadsheet.History.CommandMode"/>
        public HistoryCommandBase Pop(CommandMode mode)
        {
            // Any mode other than Redo pops from the undo stack.
            return mode == CommandMode.Redo ? WeltaTro.HistoryManager.RedoStack.Pop() : WeltaTro.HistoryManager.UndoStack.Pop();
        }

        #endregion
    }
}

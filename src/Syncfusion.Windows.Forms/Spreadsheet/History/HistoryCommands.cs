using Syncfusion.Windows.Forms.CellGrid;

using Syncfusion.Windows.Forms.Spreadsheet.Helpers;

using Syncfusion.XlsIO;

using System;

using System.Collections.Generic;

using System.Linq;



namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    /// <summary>
    /// Class to Group the history commands
    /// </summary>
    public class HistoryTransactionCommand : HistoryCommandBase
    {
        #region Fields
        /// <summary>
        /// The Column
        /// </summary>
        private GridColumn Column { get; set; }

        /// <summary>
        /// The Current Row
        /// </summary>
        private int CurrentCellRow { get; set; }

        /// <summary>
        /// // The CurrentCell Col
        /// </summary>
        private int CurrentCellCol { get; set; }

        /// <summary>
        /// Transaction Command description
        /// </summary>
        private readonly string _description;

        /// <summary>
        /// Ranges
        /// </summary>
        private readonly IRange[] _ranges;

        /// <summary>
        /// Stack to hold the transaction Command
        /// </summary>
        private readonly Stack<HistoryCommandBase> _stack = new Stack<HistoryCommandBase>();

        #endregion

        #region Property

        /// <summary>
        /// Gets the description of the command
        /// </summary>
        /// <value></value>
        public override string Description
        {
            get { return _description; }
        }

        /// <summary>
        /// Gets the ranges.
        /// </summary>
        /// <value>The ranges.</value>
        internal IRange[] Ranges
        {
            get { return _ranges; }
        }

        /// <summary>
        /// Gets the stack.
        /// </summary>
        /// <value>The stack.</value>
        public Stack<HistoryCommandBase> Stack
        {
            get { return _stack; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryTransactionCommand"/> class.
        /// </summary>
        /// <param name="weltaTro">Spreadsheet instance.</param>
        /// <param name="ranges">The ranges to add to clones.</param>
        /// <param name="currentCell">Current cell instance.</param>
        public HistoryTransactionCommand(
            Spreadsheet weltaTro, IRange[] ranges, Windows.Forms.CellGrid.GridCurrentCell currentCell)
        {
            _ranges = ranges;
            // FirstOrDefault gives null for an empty array, and Execute would then fail when it
            // reads the worksheet of Range.
            Range = ranges.FirstOrDefault();
            CurrentCellCol = currentCell.ColumnIndex;
            CurrentCellRow = currentCell.RowIndex;
            this.Column = currentCell.Column;
            WeltaTro = weltaTro;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryTransactionCommand"/> class.
        /// </summary>
        /// <param name="weltaTro">Spreadsheet instance.</param>
        /// <param name="ranges">The ranges to add to clones.</param>
        /// <param name="row">Current cell index.</param>
        /// <param name="col">Current cell row</param>
        /// <param name="column">Current cell column.</param>
        public HistoryTransactionCommand(Spreadsheet weltaTro, IRange[] ranges, int row, int col, GridColumn column)
        {
            _ranges = ranges;
            // Indexing throws IndexOutOfRangeException for an empty array, and a null array throws
            // as well.
            Range = ranges[0];
            CurrentCellCol = col;
            CurrentCellRow = row;
            this.Column = column;
            WeltaTro = weltaTro;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryTransactionCommand"/> class
        /// </summary>
        /// <param name="weltaTro">spreadsheet instance.</param>
        /// <param name="description">The description for Transaction command.</param>
        public HistoryTransactionCommand(Spreadsheet weltaTro, string description)
        {
            WeltaTro = weltaTro;
            _description = description;
            // Commands pushed through this instance go straight onto the manager's undo stack, so
            // the grouped edits sit there above the null marker pushed before the group.
            _stack = WeltaTro.HistoryManager.UndoStack;
        }

        /// <summary>
        /// Execute transaction Command.
        /// </summary>
        /// <param name="mode"></param>
        public override void Execute(CommandMode mode)
        {
            try
            {
                if (mode == CommandMode.Undo)
                {
                    // A null marker goes onto the opposite stack first, so the inverse commands
                    // the inner commands push while running are collected above it and bounded as
                    // one group.
                    WeltaTro.HistoryManager.RedoStack.Push(null);
                }
                else
                {
                    WeltaTro.HistoryManager.UndoStack.Push(null);
                }

                // The flag stays set while the inner commands run, and the finally block clears it
                // again even if one of them throws.
                WeltaTro.HistoryManager.InTransaction = true;

                HistoryCommandBase command;
                // Pops until a null is found, so the stack being replayed must hold a null marker
                // below the group; without one, Stack.Pop throws InvalidOperationException once
                // the stack is empty.
                while ((command = Pop(mode)) != null)
                {
                    command.Execute(mode);
                }

                // The flag is cleared before the grouping command is pushed, so that push is not
                // treated as part of the transaction.
                WeltaTro.HistoryManager.InTransaction = false;
                SpreadsheetGrid sheet;
                if (mode == CommandMode.Undo)
                {
                    // A new grouping command with the same ranges and current cell is pushed above
                    // the inverse commands, so the next redo runs this group again as one step.
                    var historyCom = new HistoryTransactionCommand(
                        WeltaTro, Ranges, CurrentCellRow, CurrentCellCol, Column);
                    WeltaTro.HistoryManager.RedoStack.Push(historyCom);
                }
                else
                {
                    var historyCom = new HistoryTransactionCommand(
                        WeltaTro, Ranges, CurrentCellRow, CurrentCellCol, Column);
                    WeltaTro.HistoryManager.UndoStack.Push(historyCom);
                }

                // Range is only set by the constructors that take ranges, so a command built with
                // only a description would fail here. Range is the first of the ranges, and its
                // worksheet name picks the grid to reselect.
                sheet = WeltaTro.GridCollection[this.Range.Worksheet.Name];
                // The selection is cleared before the current cell is restored and each range is
                // added back, so no selection left from before the undo or redo stays behind.
                sheet.SelectionController.ClearSelection();
                sheet.CurrentCell.SelectCurrentCell(CurrentCellRow, CurrentCellCol, Column);
                this.WeltaTro.RefreshCurrentCell();

                foreach (IRange range in Ranges)
                {
                    var gridRange = GridExcelHelper.ConvertExcelRangeToGridRange(range, sheet);
                    sheet.SelectionController.AddSelection(gridRange);
                    sheet.InvalidateCell(gridRange, true);
                }

                HistoryManagerHelper.SetGridFocus(this.WeltaTro, sheet);
            }
            finally
            {
                WeltaTro.HistoryManager.InTransaction = false;
            }
        }

        /// <summary>
        /// Pushes the specified command.
        /// </summary>
        /// <param name="cmd">The command.</param>
        public void Push(HistoryCommandBase cmd)
        {
            this._stack.Push(cmd);
        }

        /// <summary>
        /// Peeks this instance.
        /// </summary>
        /// <returns></returns>
        public HistoryCommandBase Peek()
        {
            return this._stack.Peek();
        }

        /// <summary>
        /// Pops the specified mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public HistoryCommandBase Pop(CommandMode mode)
        {
            // Any mode other than Redo pops from the undo stack.
            if (mode == CommandMode.Redo)
            {
                return this.WeltaTro.HistoryManager.RedoStack.Pop();
            }

            return this.WeltaTro.HistoryManager.UndoStack.Pop();
        }

        #endregion Public methods
    }

    /// <summary>
    /// Handles the Undo Redo for underline.
    /// </summary>
    public class HistoryUnderlineCommand : HistoryCommand
    {
        #region Property

        /// <summary>
        /// IsUnderline flag for underlined text.
        /// </summary>
        private ExcelUnderline IsUnderline { get; set; }

        #endregion

        /// <summary>
        /// Undo Redo text under line
        /// </summary>
        /// <param name="range">Corresponding range to undo redo.</param>
        /// <param name="weltaTro">Spreadsheet instance</param>
        public HistoryUnderlineCommand(IRange range, Spreadsheet weltaTro)
        {
            Range = range;
            // Stores the underline in effect now, so that Execute can put it back later.
            IsUnderline = range.CellStyle.Font.Underline;
            WeltaTro = weltaTro;
        }

        /// <summary>
        /// Execute undo redo operation
        /// </summary>
        /// <param name="mode"></param>
        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    // Before the stored value is written back, a command capturing the current
                    // underline is pushed onto the redo stack so that redo can restore it.
                    WeltaTro.HistoryManager.RedoStack.Push(new HistoryUnderlineCommand(Range, WeltaTro));
                    break;
                case CommandMode.Redo:
                    // On redo, a null range pushes nothing; on undo, the constructor would already
                    // have thrown on a null range.
                    if (Range != null)
                    {
                        WeltaTro.HistoryManager.UndoStack.Push(new HistoryUnderlineCommand(Range, WeltaTro));
                    }

                    break;
            }

            if (Range == null)
            {
                return;
            }

            // Writes back the underline that was stored when this command was built.
            Range.CellStyle.Font.Underline = IsUnderline;
            base.Execute(mode);
        }
    }

    /// <summary>
    /// Handles the Undo Redo for VAlign style alignment.
    /// </summary>
    public class HistoryVAlignCommand : HistoryCommand
    {
        #region Property

        /// <summary>
        /// Field to hold vertical alignment 
        /// </summary>
        private ExcelVAlign VerticalAlignment { get; set; }

        #endregion

        /// <summary>
        /// Constructor to handles the Undo Redo for alignment flag
        /// </summary>
        /// <param name="range">Range to undo redo</param>
        /// <param name="weltaTro">Spreadsheet instance</param>
        public HistoryVAlignCommand(IRange range, Spreadsheet weltaTro)
        {
            Range = range;
            this.VerticalAlignment = range.CellStyle.VerticalAlignment;
            WeltaTro = weltaTro;
        }

        /// <summary>
        /// Execute undo redo operation
        /// </summary>
        /// <param name="mode"></param>
        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    // The current alignment is captured onto the opposite stack before the stored
                    // alignment is written back. A null range throws here.
                    WeltaTro.HistoryManager.RedoStack.Push(new HistoryVAlignCommand(Range, WeltaTro));
                    break;
                case CommandMode.Redo:
                    WeltaTro.HistoryManager.UndoStack.Push(new HistoryVAlignCommand(Range, WeltaTro));
                    break;
            }

            Range.CellStyle.VerticalAlignment = this.VerticalAlignment;
            base.Execute(mode);
        }
    }

    /// <summary>
    /// Class handles undo redo for wrap text option
    /// </summary>
    public class HistoryWrapText : HistoryCommand
    {
        #region Property

        /// <summary>
        /// Get <see cref="bool"/> flag to indicate whether wrap text option is enabled or not
        /// </summary>
        private bool IsWrapText { get; set; }

        #endregion

        /// <summary>
        /// Constructor to undo redo the wrap text option value
        /// </summary>
        /// <param name="range">Range to update wrap text option</param>
        /// <param name="weltaTro">Spreadsheet instance</param>
        public HistoryWrapText(IRange range, Spreadsheet weltaTro)
        {
            Range = range;
            IsWrapText = range.CellStyle.WrapText;
            WeltaTro = weltaTro;
        }

        /// <summary>
        /// Constructor to undo redo the apply wrap text changes
        /// </summary>
        /// <param name="isWrapText">Is wrap text validate</param>
        /// <param name="range">Range to apply value</param>
        /// <param name="weltaTro">Spreadsheet instance</param>
        public HistoryWrapText(bool isWrapText, IRange range, Spreadsheet weltaTro)
        {
            Range = range;
            // Stores the opposite of the flag it is given, for a caller that passes the new wrap
            // state after applying it; undoing then restores the earlier state.
            IsWrapText = !isWrapText;
            WeltaTro = weltaTro;
        }

        /// <summary>
        /// Execute undo/redo operation
        /// </summary>
        /// <param name="mode">Command mode</param>
        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    // The current wrap state is captured onto the opposite stack before the stored
                    // state is written back, so the two stacks take turns holding the inverse.
                    WeltaTro.HistoryManager.RedoStack.Push(new HistoryWrapText(Range, WeltaTro));
                    break;
                case CommandMode.Redo:
                    WeltaTro.HistoryManager.UndoStack.Push(new HistoryWrapText(Range, WeltaTro));
                    break;
            }

            Range.CellStyle.WrapText = IsWrapText;
            base.Execute(mode);
        }
    }
}

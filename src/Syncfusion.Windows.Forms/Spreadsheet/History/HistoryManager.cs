using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.XlsIO;
using GridExcelHelper = Syncfusion.Windows.Forms.Spreadsheet.Helpers.GridExcelHelper;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    /// <summary>
    /// The Spreadsheet history manager which is used to undo and redo the previously applied changes to cells, charts and shapes.
    /// </summary>
    public sealed class HistoryManager : IDisposable
    {
        #region Fields

        /// <summary>
        /// Handles the Undo operation using a stack.
        /// </summary>
        private Stack<HistoryCommandBase> _undoStack;

        /// <summary>
        /// Handles the Redo operation using a stack.
        /// </summary>
        private Stack<HistoryCommandBase> _redoStack;

        /// <summary>
        /// Represents the transaction name that is used to show the previous command that is being undone or redone.
        /// </summary>
        private string _transactionName = string.Empty;

        #endregion

        #region Internal properties

        /// <summary>
        /// Gets the transaction name that is used to display the previous action that is being undone.
        /// </summary>
        internal string TransactionName
        {
            // Empty outside a transaction. BeginTransaction sets it and either CommitTransaction
            // overload resets it.
            get { return _transactionName; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is transaction is in progress or committed.
        /// </summary>
        internal bool InTransaction { get; set; }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating whether value <see langword="true"/> is to enable undo/redo; otherwise, value <see langword="false"/>.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the spreadsheet.
        /// </summary>
        internal Spreadsheet WeltaTro { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes the new instance of the class <see cref="HistoryManager"/>.
        /// </summary>
        /// <param name="weltaTro">Spreadsheet</param>
        public HistoryManager(Spreadsheet weltaTro)
        {
            this.WeltaTro = weltaTro;
            // History starts enabled. While disabled, transactions, undo and redo all return
            // without touching the stacks.
            this.Enabled = true;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the redo history.
        /// </summary>
        public Stack<HistoryCommandBase> RedoStack
        {
            get
            {
                // The stack is created on first access. Dispose nulls the field, so a later access
                // yields a new, empty stack.
                return _redoStack ?? (_redoStack = new Stack<HistoryCommandBase>());
            }
        }

        /// <summary>
        /// Gets the undo history.
        /// </summary>
        public Stack<HistoryCommandBase> UndoStack
        {
            get
            {
                // The stack is created on first access. Dispose nulls the field, so a later access
                // yields a new, empty stack.
                return _undoStack ?? (_undoStack = new Stack<HistoryCommandBase>());
            }
        }

        /// <summary>
        /// Pops the last item from undo stack or redo stack, based on the mode provided.
        /// </summary>
        /// <param name="mode"><see cref="CommandMode"/>to which mode this item has to be pop</param>
        /// <returns>last item in respective stack</returns>
        private HistoryCommandBase Pop(CommandMode mode)
        {
            // Returns null when the chosen stack is empty. Execute treats that as nothing to undo
            // or redo.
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
        /// Pushes the specified command into undo stack.
        /// </summary>
        /// <param name="cmd">command to be pushed into undo stack</param>
        public void Push(HistoryCommandBase cmd)
        {
            // Push the new command
            UndoStack.Push(cmd);
            // Clears the redo stack, as the new changes made will not lead to the earlier performed actions, when performing undo
            RedoStack.Clear();
        }

        /// <summary>
        /// Begins the transaction.
        /// </summary>
        /// <param name="s">transaction name</param>
        public void BeginTransaction(string s)
        {
            // When history is disabled, the begin is neither recorded nor checked. The matching
            // commit also returns early, so the calls stay balanced.
            if (!Enabled)
                return;

            // Transactions do not nest. A second begin before a commit throws.
            if (InTransaction)
            {
                throw new InvalidOperationException("BeginTransaction without CommitTransaction");
            }

            // A null entry goes onto the undo stack before any command of the transaction. Going
            // through Push also clears the redo stack.
            Push(null);

            _transactionName = s;
            InTransaction = true;
        }


        /// <summary>
        /// Commits the transaction.
        /// </summary>
        public void CommitTransaction()
        {
            if (!Enabled)
                return;

            if (!InTransaction)
            {
                throw new InvalidOperationException("CommitTransaction without BeginTransaction");
            }
            // Checks whether any shape is selected
            if (!GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid))
            {
                // The transaction command is built from every range in the current selection and
                // from the current cell.
                HistoryTransactionCommand command = new HistoryTransactionCommand(this.WeltaTro, GetExcelRanges(), this.WeltaTro.ActiveGrid.CurrentCell);
                Push(command);
            }

            // The transaction is reset on both paths, so a later BeginTransaction does not throw.
            _transactionName = string.Empty;
            InTransaction = false;
        }

        /// <summary>
        /// Commits the transaction.
        /// </summary>
        public void CommitTransaction(IRange[] ranges)
        {
            if (!Enabled)
                return;

            if (!InTransaction)
            {
                throw new InvalidOperationException("CommitTransaction without BeginTransaction");
            }
            // Unlike the parameterless overload, this one takes the caller's ranges and does not
            // check for selected shapes.
            HistoryTransactionCommand command = new HistoryTransactionCommand(this.WeltaTro, ranges, this.WeltaTro.ActiveGrid.CurrentCell);
            Push(command);

            _transactionName = string.Empty;
            InTransaction = false;
        }

        /// <summary>
        /// Gets the excel ranges from the grid.
        /// </summary>
        /// <returns>ranges</returns>
        private IRange[] GetExcelRanges()
        {
            SpreadsheetGrid grid = this.WeltaTro.ActiveGrid;
            // The array holds one entry per selected range, in selection order. A selection of two
            // grid ranges gives a two-element array of worksheet ranges.
            IRange[] ranges = new IRange[grid.SelectedRanges.Count];
            int i = 0;
            // Each grid range is converted to an Excel address string and then looked up on the
            // worksheet.
            foreach (string item in grid.SelectedRanges.Select(item => GridExcelHelper.ConvertGridRangeToExcelRange(item, grid)))
            {
                ranges[i] = grid.Worksheet[item];
                i++;
            }
            return ranges;
        }


        /// <summary>
        /// Does undo action
        /// </summary>
        public void Undo()
        {
            Execute(CommandMode.Undo);
        }

        /// <summary>
        /// Does redo action
        /// </summary>
        public void Redo()
        {
            Execute(CommandMode.Redo);
        }

        /// <summary>
        /// Executes a given command.
        /// </summary>
        /// <param name="mode">mode in which command needs to executed, in this case, what should be the command executed for undo and redo</param>
        private void Execute(CommandMode mode)
        {
            // When history is disabled, undo and redo do nothing and both stacks are left as they
            // are.
            if (!Enabled)
                return;

            HistoryCommandBase cmd = Pop(mode);
            try
            {
                if (cmd == null)
                    return;
                // Commands whose range is on a worksheet that is not visible are popped and
                // dropped without running. Commands with no range always run.
                while (cmd.Range != null && cmd.Range.Worksheet.Visibility != WorksheetVisibility.Visible)
                    cmd = Pop(mode);
                // A command such as HistoryLockCellCommand pushes its own inverse onto the
                // opposite stack, so redo and undo stay paired.
                cmd.Execute(mode);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Resets the history and clears the undo stack and redo stack.
        /// </summary>
        public void Reset()
        {
            if (UndoStack != null)
                UndoStack.Clear();
            if (RedoStack != null)
                RedoStack.Clear();
        }

        /// <summary>
        /// Called when on key is pressed down at spreadsheet level.
        /// </summary>
        /// <param name="e">represents the key which is pressed</param>
        internal void OnkeyDown(KeyEventArgs e)
        {
            // While a cell is being edited, Ctrl+Z and Ctrl+Y are left to the editor.
            if (WeltaTro.ActiveGrid.CurrentCell.IsEditing)
                return;
            switch (e.KeyCode)
            {
                case Keys.Y:
                    // The key is marked handled only when Control is held. A plain Y or Z passes
                    // through unhandled.
                    if (SelectionHelper.CheckControlKeyPressed())
                    {
                        Redo();
                        e.Handled = true;
                    }
                    break;

                case Keys.Z:
                    if (SelectionHelper.CheckControlKeyPressed())
                    {
                        // The key is marked handled only when Control is held. A plain Y or Z
                        // passes through unhandled.
                        Undo();
                        e.Handled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Disposes the history manager.
        /// </summary>
        public void Dispose()
        {
            // The stacks are cleared before the fields are nulled, so any stack reference obtained
            // earlier through the properties is left empty.
            RedoStack.Clear();
            UndoStack.Clear();
            WeltaTro = null;
            _redoStack = null;
            _undoStack = null;
        }

        #endregion
    }

    /// <summary>
    /// The Spreadsheet class represents the history base class and consists of all the methods required to undo and redo actions in the Spreadsheet control.
    /// </summary>
    public abstract class HistoryCommandBase
    {
        #region Methods

        /// <summary>
        /// Executes a command.
        /// </summary>
        /// <param name="mode"><see cref="CommandMode"/> in which command to be executed</param>
        public abstract void Execute(CommandMode mode);

        #endregion

        #region Properties

        /// <summary>
        /// Gets the history description.
        /// </summary>
        public abstract string Description
        {
            get;
        }

        /// <summary>
        /// Gets or sets the worksheet <see cref="IRange"/>.
        /// </summary>
        public IRange Range { get; internal set; }

        /// <summary>
        /// Gets the spreadsheet.
        /// </summary>
        public Spreadsheet WeltaTro { get; internal set; }

        #endregion
    }

    /// <summary>
    /// The Spreadsheet class represents the helps methods for <see cref="HistoryManager"/> and consists of all the methods required to add/remove history commands in the Spreadsheet control.
    /// </summary>
    public static class HistoryManagerHelper
    {
        #region Methods

        /// <summary>
        /// Checks whether the row or column that is being deleted has values.
        /// </summary>
        /// <param name="worksheet">to get each cell</param>
        /// <param name="row">current row value</param>
        /// <param name="col">current col value</param>
        /// <returns>true, if a value exists</returns>
        internal static bool IsValidRange(IWorksheet worksheet, int row, int col)
        {
            // The column is checked first, then the row. For a used range of A1:E10 and column 3,
            // cells C1 through C10 are scanned.
            if (col <= worksheet.UsedRange.LastColumn)
            {
                for (int i = 1; i <= worksheet.UsedRange.LastRow; i++)
                {
                    if (!string.IsNullOrEmpty(worksheet[i, col].Value))
                        return true;
                }
            }
            // The row scan runs over columns 1 through the used range's last column.
            if (row <= worksheet.UsedRange.LastRow)
            {
                for (int i = 1; i <= worksheet.UsedRange.LastColumn; i++)
                {
                    if (!string.IsNullOrEmpty(worksheet[row, i].Value))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets the relevant tab with certain name, which is needed to get the current SpreadsheetGrid.
        /// </summary>
        /// <param name="name"><see cref="SpreadsheetGrid"/> name</param>
        /// <param name="weltaTro">The spreadsheet object</param>
        /// <returns>returns the <see cref="TabBarPage"/></returns>
        public static TabBarPage GetTab(string name, Spreadsheet weltaTro)
        {
            // The tab text must match the name exactly. The result is null when no tab matches.
            return weltaTro.ExcelTabControl.TabBarPages.Cast<TabBarPage>()
                .FirstOrDefault(tabItem => (tabItem.Text == name));
        }

        /// <summary>
        /// Called when range is deleted.
        /// </summary>
        /// <param name="grid"><see cref="SpreadsheetGrid"/> which is being handled to redo undo cell value</param>
        public static void OnDeletingRange(SpreadsheetGrid grid)
        {
            // The sheet token is the prefix of every ParsedFormulas key built below.
            string sheetToken = FormulaHelper.GetSheetToken(grid, true);
            // All changes of the delete are grouped under one "Cell Value" transaction, which is
            // committed for the current selection at the end.
            grid.Spreadsheet.HistoryManager.BeginTransaction("Cell Value");
            foreach (GridRangeInfo range in grid.SelectedRanges)
            {
                var tables = grid.Worksheet.ListObjects;
                if (grid.Worksheet.ListObjects.Count > 0 && tables.Count > 0)
                {
                    // The loop runs backwards so that RemoveAt does not shift tables that have not
                    // been visited yet. Only tables whose whole location lies inside the selected
                    // range are removed.
                    for (int i = tables.Count - 1; i >= 0; i--)
                    {
                        if (range.Contains(GridExcelHelper.ConvertExcelRangeToGridRange(tables[i].Location)))
                            tables.RemoveAt(i);
                    }
                }
                string rangeItem = GridExcelHelper.ConvertGridRangeToExcelRange(range, grid);
                // An array formula is cleared over the whole range before the per-cell clearing.
                if (grid.Worksheet.Range[rangeItem].HasFormulaArray)
                {
                    grid.Worksheet.Range[rangeItem].Value = null;
                }
                // The range is expanded to concrete bounds limited by the grid's header and row
                // and column counts, so the loops below get finite limits.
                GridRangeInfo gridRange = range.ExpandRange(grid.HeaderRows, grid.HeaderColumns, grid.RowCount, grid.ColumnCount);
                for (int row = gridRange.Top; row <= gridRange.Bottom; row++)
                {
                    GridRow gridRow = SelectionHelper.GetGridRow(grid, row);
                    bool isFirst = false;
                    // One row-height command is pushed per row, before that row's cell commands.
                    grid.Spreadsheet.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(grid.Worksheet[row, gridRange.Left, row, gridRange.Right], grid.Spreadsheet, true));
                    for (int col = gridRange.Left; col <= gridRange.Right; col++)
                    {
                        HistoryCellValueCommand historyCommand = null;
                        IRange cellRange = grid.Worksheet[row, col];
                        // The key has the form sheet token, column letters, then row number.
                        // Column 2, row 5 gives the token followed by "B5".
                        string excelCtrlStr = sheetToken + GridRangeInfo.GetAlphaLabel(col) + row.ToString();
                        string formulaString;
                        // A cell with a parsed formula records the formula text and its entry is
                        // removed. Other cells record an empty string.
                        if (grid.Spreadsheet.ParsedFormulas.TryGetValue(excelCtrlStr, out formulaString))
                        {
                            if (grid.Spreadsheet.HistoryManager.Enabled)
                            {
                                historyCommand = new HistoryCellValueCommand(grid.Worksheet[row, col], grid.Spreadsheet, formulaString, excelCtrlStr);
                                grid.Spreadsheet.HistoryManager.Push(historyCommand);
                            }
                            grid.Spreadsheet.ParsedFormulas.Remove(excelCtrlStr);
                        }
                        else
                        {
                            if (grid.Spreadsheet.HistoryManager.Enabled)
                            {
                                historyCommand = new HistoryCellValueCommand(grid.Worksheet[row, col], grid.Spreadsheet, string.Empty, excelCtrlStr);
                                grid.Spreadsheet.HistoryManager.Push(historyCommand);
                            }

                        }
                        // Header cells of tables keep their values. Only the other cells are
                        // cleared.
                        if (tables.Count > 0)
                        {
                            if (!TableFormatHelper.IsHeader(grid, tables, cellRange))
                                cellRange.Value = null;
                        }
                        else
                        {
                            cellRange.Value = null;
                        }
                        //If cellRange style is WrapText true OR cellRange style rotation greater than 0, do the auto fit row height
                        if (((cellRange.WrapText) && (!isFirst)) || (cellRange.CellStyle.Rotation > 0))
                        {
                            isFirst = true;
                            if (grid.CoveredCells.GetCoveredCell(cellRange.Row, cellRange.Column) == null)
                            {
                                grid.AutoFitRowHeight(row);
                            }
                        }
                        // Dependent cells are recalculated and cached calculated values are
                        // dropped after each cleared cell.
                        FormulaHelper.RecalculateDependencyCells(grid, excelCtrlStr);
                        grid.Spreadsheet.CalculatedValue.Clear();
                        if (gridRow != null)
                        {
                            GridColumn gridColumn = gridRow.ColumnElements.Find(item => item.ColumnIndex == col);
                            // A floating cell is redrawn, and its range is stored on the value
                            // command so that undo can restore it.
                            if (gridColumn != null && gridColumn.IsFloatingCell)
                            {
                                grid.InvalidateCell(gridColumn.FloatingCellRange, true);
                                if (historyCommand != null)
                                    historyCommand.FloatingCellRanges.Add(gridColumn.FloatingCellRange);
                            }
                        }
                    }
                }
                grid.InvalidateCell(gridRange, true);
            }

            grid.Spreadsheet.HistoryManager.CommitTransaction();
        }

        /// <summary>
        /// To push the clipboard commands into the history manager's undo stack.
        /// </summary>
        /// <param name="command">specified <see cref="HistoryCommandBase"/> to which commands need to be pushed in to the manager</param>
        /// <param name="range">specified <see cref="GridRangeInfo"/> to push clipboard commands into the manager</param>
        internal static void PushClipBoardCommands(HistoryCommandBase command, GridRangeInfo range)
        {
            // When history is disabled, nothing is recorded.
            if (!command.WeltaTro.HistoryManager.Enabled)
                return;

            // The grid is looked up by the sheet name of the command's range, not taken from the
            // active grid.
            SpreadsheetGrid grid = command.WeltaTro.GridCollection[command.Range.Worksheet.Name];
            string sheetToken = FormulaHelper.GetSheetToken(grid, false);
            for (int row = range.Top; row <= range.Bottom; row++)
            {
                for (int col = range.Left; col <= range.Right; col++)
                {
                    string excelCtrlStr = sheetToken + GridRangeInfo.GetAlphaLabel(col) + row.ToString();
                    IRange cellRange = grid.Worksheet[row, col];
                    string formulaString;
                    // For each cell the value command is pushed first, then the formatting
                    // commands. Some formatting commands are pushed only for non-default states.
                    if (grid.Spreadsheet.ParsedFormulas.TryGetValue(excelCtrlStr, out formulaString))
                    {
                        grid.Spreadsheet.HistoryManager.Push(new HistoryCellValueCommand(cellRange, command.WeltaTro, formulaString, excelCtrlStr));
                        grid.Spreadsheet.ParsedFormulas.Remove(excelCtrlStr);
                    }
                    else
                    {
                        grid.Spreadsheet.HistoryManager.Push(new HistoryCellValueCommand(cellRange, command.WeltaTro, string.Empty, excelCtrlStr));
                    }
                    if (cellRange.CellStyle.WrapText)
                    {
                        command.WeltaTro.HistoryManager.Push(new HistoryWrapText(cellRange, command.WeltaTro));
                    }
                    command.WeltaTro.HistoryManager.Push(new HistoryFormatCommand(cellRange, command.WeltaTro));
                    command.WeltaTro.HistoryManager.Push(new HistoryBoldCommand(cellRange, command.WeltaTro));
                    command.WeltaTro.HistoryManager.Push(new HistoryItalicCommand(cellRange, command.WeltaTro));
                    if (command.Range[row, col].CellStyle.Locked)
                    {
                        command.WeltaTro.HistoryManager.Push(new HistoryLockCellCommand(command.Range[row, col], command.WeltaTro));
                    }
                    command.WeltaTro.HistoryManager.Push(new HistoryFontCommand(cellRange, command.WeltaTro));
                    command.WeltaTro.HistoryManager.Push(new HistoryHAlignCommand(cellRange, command.WeltaTro));
                    command.WeltaTro.HistoryManager.Push(new HistoryVAlignCommand(cellRange, command.WeltaTro));
                    if (cellRange.BuiltInStyle != BuiltInStyles.Normal)
                    {
                        command.WeltaTro.HistoryManager.Push(new HistoryStyleCommand(cellRange, command.WeltaTro));
                    }
                    command.WeltaTro.HistoryManager.Push(new HistoryUnderlineCommand(cellRange, command.WeltaTro));
                    command.WeltaTro.HistoryManager.Push(new HistoryStrikethroughCommand(cellRange, command.WeltaTro));
                    command.WeltaTro.HistoryManager.Push(new HistoryNumberFormatCommand(cellRange, command.WeltaTro));
                    command.WeltaTro.HistoryManager.Push(new HistoryBorderCommand(cellRange, command.WeltaTro));
                    command.WeltaTro.HistoryManager.Push(new HistoryHyperlinkCommand(cellRange, command.WeltaTro));
                    if (cellRange.HasDataValidation)
                    {
                        command.WeltaTro.HistoryManager.Push(new HistoryDataValidationCommand(cellRange, command.WeltaTro));
                    }
                    command.WeltaTro.HistoryManager.Push(new HistoryCellCommentCommand(cellRange, command.WeltaTro));
                }
                // One row-height command is pushed per row, after all of that row's cells.
                grid.Spreadsheet.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(grid.Worksheet[row, range.Left, row, range.Right], command.WeltaTro, false));
            }
            // Conditional formats are captured once for the whole range, after the per-cell
            // commands.
            var cfRange = grid.Worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(range, grid)];
            GridExcelHelper.GetConditionalFormats(cfRange);
            command.WeltaTro.HistoryManager.Push(new HistoryConditionalFormatCommand(cfRange, command.WeltaTro));
        }

        /// <summary>
        /// To push the row Column deleting commands into the history manager's undo stack
        /// </summary>
        /// <param name="command">specified <see cref="HistoryCommandBase"/> to which commands need to be pushed in to the manager</param>
        /// <param name="range">specified <see cref="GridRangeInfo"/> to push clipboard commands into the manager</param>
        /// <param name="rangeType">specified <see cref="GridRangeInfoType"/> to push delete commands based on range type.</param>
        internal static void OnRowColDeleting(HistoryCommandBase command, GridRangeInfo range, GridRangeInfoType rangeType)
        {
            if (!command.WeltaTro.HistoryManager.Enabled)
                return;

            switch (rangeType)
            {
                case GridRangeInfoType.Rows:
                    // For row deletes, the range covers the deleted rows across all used columns,
                    // with at least 1 column. Deleting 2 rows from row 4 with a last used column
                    // of 6 gives rows 4 to 5 and columns 1 to 6.
                    int lastCol = command.WeltaTro.ActiveSheet.UsedRange.LastColumn;
                    range = GridRangeInfo.Cells(command.Range.Row, 1, command.Range.Row + range.Height - 1, lastCol < 1 ? 1 : lastCol);
                    break;
                case GridRangeInfoType.Cols:
                    int lastRow = command.WeltaTro.ActiveSheet.UsedRange.LastRow;
                    // For column deletes, the range covers the deleted columns down to the last
                    // used row, with at least 1 row.
                    range = GridRangeInfo.Cells(1, range.Left, lastRow < 1 ? 1 : lastRow, range.Left + range.Width - 1);
                    break;
            }

            SpreadsheetGrid grid = command.WeltaTro.GridCollection[command.Range.Worksheet.Name];
            string sheetToken = FormulaHelper.GetSheetToken(grid, true);
            for (int row = range.Top; row <= range.Bottom; row++)
            {
                for (int col = range.Left; col <= range.Right; col++)
                {
                    if (command.Range[row, col].CellStyle.HasBorder)
                    {
                        command.WeltaTro.HistoryManager.Push(new HistoryBorderCommand(command.Range[row, col], command.WeltaTro));
                    }
                    if (!string.IsNullOrEmpty(command.Range[row, col].NumberFormat))
                    {
                        command.WeltaTro.HistoryManager.Push(new HistoryNumberFormatCommand(command.Range[row, col], command.WeltaTro));
                    }
                    // Style-dependent commands are recorded only for cells that have a style.
                    if (command.Range[row, col].HasStyle)
                    {
                        if (command.Range[row, col].CellStyle.WrapText)
                        {
                            command.WeltaTro.HistoryManager.Push(new HistoryWrapText(command.Range[row, col], command.WeltaTro));
                        }
                        command.WeltaTro.HistoryManager.Push(new HistoryFormatCommand(command.Range[row, col], command.WeltaTro));
                        if (command.Range[row, col].CellStyle.Font.Underline != ExcelUnderline.None)
                        {
                            command.WeltaTro.HistoryManager.Push(new HistoryUnderlineCommand(command.Range[row, col], command.WeltaTro));
                        }
                        if (command.Range[row, col].CellStyle.Font.Strikethrough)
                        {
                            command.WeltaTro.HistoryManager.Push(new HistoryStrikethroughCommand(command.Range[row, col], command.WeltaTro));
                        }
                        if (command.Range[row, col].CellStyle.Font.Bold)
                        {
                            command.WeltaTro.HistoryManager.Push(new HistoryBoldCommand(command.Range[row, col], command.WeltaTro));
                        }
                        if (command.Range[row, col].CellStyle.Locked)
                        {
                            command.WeltaTro.HistoryManager.Push(new HistoryLockCellCommand(command.Range[row, col], command.WeltaTro));
                        }
                        command.WeltaTro.HistoryManager.Push(new HistoryFontCommand(command.Range[row, col], command.WeltaTro));
                        if (command.Range[row, col].CellStyle.Font.Italic)
                        {
                            command.WeltaTro.HistoryManager.Push(new HistoryItalicCommand(command.Range[row, col], command.WeltaTro));
                        }
                        command.WeltaTro.HistoryManager.Push(new HistoryHAlignCommand(command.Range[row, col], command.WeltaTro));
                        command.WeltaTro.HistoryManager.Push(new HistoryVAlignCommand(command.Range[row, col], command.WeltaTro));
                        command.WeltaTro.HistoryManager.Push(new HistoryStyleCommand(command.Range[row, col], command.WeltaTro));
                    }
                    if (command.Range[row, col].Hyperlinks.Count > 0)
                    {
                        command.WeltaTro.HistoryManager.Push(new HistoryHyperlinkCommand(command.Range[row, col], command.WeltaTro));
                    }
                    if (command.Range[row, col].HasDataValidation)
                    {
                        command.WeltaTro.HistoryManager.Push(new HistoryDataValidationCommand(command.Range[row, col], command.WeltaTro));
                    }
                    if (command.Range[row, col].Comment != null)
                    {
                        command.WeltaTro.HistoryManager.Push(new HistoryCellCommentCommand(command.Range[row, col], command.WeltaTro));
                    }
                    string excelCtrlStr = sheetToken + GridRangeInfo.GetAlphaLabel(col) + row.ToString();
                    string formulaString;
                    if (grid.Spreadsheet.ParsedFormulas.TryGetValue(excelCtrlStr, out formulaString))
                    {
                        grid.Spreadsheet.HistoryManager.Push(new HistoryCellValueCommand(grid.Worksheet[row, col], command.WeltaTro, formulaString, excelCtrlStr));
                        grid.Spreadsheet.ParsedFormulas.Remove(excelCtrlStr);
                    }
                    else
                    {
                        grid.Spreadsheet.HistoryManager.Push(new HistoryCellValueCommand(grid.Worksheet[row, col], command.WeltaTro, string.Empty, excelCtrlStr));
                    }
                }
                command.WeltaTro.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(command.Range[row, range.Left, row, range.Right], command.WeltaTro, false));
            }
            // Merged ranges that intersect the deleted range are recorded together in one merge
            // command against the active grid.
            var ranges = command.WeltaTro.ActiveGrid.CoveredCells.Ranges.GetRangesIntersecting(range);
            var coveredCells = new List<CoveredCellInfo>();
            foreach (var gridRange in ranges)
            {
                coveredCells.Add(new CoveredCellInfo(gridRange.Top, gridRange.Left, gridRange.Bottom, gridRange.Right));
            }
            if (command.WeltaTro.ActiveGrid.Spreadsheet.HistoryManager
                .Enabled)
            {
                command.WeltaTro.ActiveGrid.Spreadsheet.HistoryManager.Push(new HistoryMergeCommand(command.WeltaTro.ActiveGrid.Spreadsheet, ranges,
                    coveredCells, command.WeltaTro.ActiveGrid, command.WeltaTro.ActiveGrid));
            }
            // Conditional formats are captured once for the whole range, after the per-cell
            // commands.
            var cfRange = grid.Worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(range, grid)];
            GridExcelHelper.GetConditionalFormats(cfRange);
            command.WeltaTro.HistoryManager.Push(new HistoryConditionalFormatCommand(cfRange, command.WeltaTro));
        }

        /// <summary>
        /// To update the range of selection frame.
        /// </summary>
        /// <param name="weltaTro">The spreadsheet control.</param>
        /// <param name="grid">The current grid.</param>
        /// <param name="gridRanges">SelectionRangeInfo of selection frame.</param>
        /// <param name="rowIndex">Current cell row index.</param>
        /// <param name="columnIndex">Current cell column index.</param>
        internal static void UpdateGridSelectionFrame(Spreadsheet weltaTro, SpreadsheetGrid grid, IEnumerable<GridRangeInfo> gridRanges, int rowIndex, int columnIndex)
        {
            // Remove all selection in active grid.
            grid.SelectionController.ClearSelection();

            // With null ranges, the grid is left with no selection apart from the current cell set
            // below.
            if (gridRanges != null)
            {
                // Add selection range info into new sheet grid.
                foreach (var item in gridRanges)
                {
                    grid.SelectionController.AddSelection(item);
                }
            }
            //Update current cell.
            grid.CurrentCell.SelectCurrentCell(rowIndex, columnIndex, SelectionHelper.GetGridColumn(grid, new CellGrid.ScrollAxis.RowColumnIndex(rowIndex, columnIndex)));
            weltaTro.RefreshCurrentCell();
            SetGridFocus(weltaTro, grid);

        }
        /// <summary>
        /// Checks whether current cell selected or not.
        /// </summary>
        /// <param name="grid">The current grid</param>
        /// <returns>If current cell selected then return true.otherwise return false.</returns>
        internal static bool SelectionIsCurrentCell(this SpreadsheetGrid grid)
        {
            // A selection of more than one range never counts as the current cell.
            if (grid.SelectedRanges.Count > 1) //to avoid multi selection range case
                return false;
            var selectionRange = grid.SelectedRanges.ActiveRange;
            var currentCellRange = GridRangeInfo.Cell(grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex);
            return (selectionRange == currentCellRange) ? true : false;
        }

        /// <summary>
        /// Sets focus for current grid.
        /// </summary>
        /// <param name="weltaTro">The spreadsheet.</param>
        /// <param name="grid">SpreadsheetGrid which needs to be focused.</param>
        internal static void SetGridFocus(Spreadsheet weltaTro, SpreadsheetGrid grid)
        {
            // GetTab gives null when no tab carries the worksheet name.
            weltaTro.SelectedTabItem = GetTab(grid.Worksheet.Name, weltaTro);
        }

        #endregion
    }
}

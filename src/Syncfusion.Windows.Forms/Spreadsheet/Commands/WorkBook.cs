namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    using System;
    using System.Windows.Forms;

    using Syncfusion.Windows.Forms.CellGrid;
    using Syncfusion.Windows.Forms.Spreadsheet.History;
    using Syncfusion.XlsIO;
    using Syncfusion.Windows.Forms.Spreadsheet.Resources;

    /// <summary>
    /// Represents the class that provides an <see cref="ICommand"/> implementation. 
    /// </summary>
    /// <remarks>
    /// <b>Command name:</b> LockCell
    /// </remarks>
    public class LockCellCommand : FormatCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LockCellCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"><see cref="Spreadsheet"/> control.</param>
        /// <param name="commandName">Command name.</param>
        public LockCellCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the command can be executed in its current state.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        /// <returns><see langword="true"/> if this command can be executed; otherwise, <see langword="false"/>.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Locking is refused on a password-protected sheet, and also when there is no grid or
            // no active sheet to read the current cell from.
            if (this.WeltaTro.ActiveGrid == null || this.WeltaTro.Workbook.ActiveSheet == null || this.WeltaTro.Workbook.ActiveSheet.IsPasswordProtected)
            {
                return false;
            }

            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // One transaction wraps every per-cell history entry below, so a single undo restores
            // the whole selection at once.
            this.WeltaTro.HistoryManager.BeginTransaction("LockCell");
            IWorksheet worksheet = this.WeltaTro.Workbook.ActiveSheet;
            // The current cell's lock state is read once, before any range changes, and decides the
            // new state for every selected range.
            int row = this.WeltaTro.ActiveGrid.CurrentCell.RowIndex;
            int col = this.WeltaTro.ActiveGrid.CurrentCell.ColumnIndex;
            bool newLocked = !worksheet.Range[row, col].CellStyle.Locked;
            foreach (GridRangeInfo info in this.WeltaTro.ActiveGrid.SelectedRanges)
            {
                // The Excel range string addresses the style that gets changed, while the expanded
                // range drives the history entries and the repaint.
                string rangeString = Helpers.GridExcelHelper.ConvertGridRangeToExcelRange(info, this.WeltaTro.ActiveGrid);
                // Expanding the range lets the history loop and the repaint cover every cell the
                // selection really spans.
                GridRangeInfo expandedRange = Helpers.GridExcelHelper.GetExpandRange(info, this.WeltaTro.ActiveGrid);

                IStyle style = worksheet[rangeString].CellStyle;
                if (style != null)
                {
                    // History entries are recorded before the style changes so that each one holds
                    // the cell's previous lock state.
                    if (this.WeltaTro.HistoryManager.Enabled)
                    {
                        for (int row1 = expandedRange.Top; row1 <= expandedRange.Bottom; row1++)
                        {
                            for (int col1 = expandedRange.Left; col1 <= expandedRange.Right; col1++)
                            {
                                // Each cell gets its own entry, so undo restores its own earlier
                                // state even when the selected cells had mixed states.
                                this.WeltaTro.HistoryManager.Push(new HistoryLockCellCommand(worksheet.Range[row1, col1], this.WeltaTro));
                            }
                        }
                    }

                    // This is a toggle based on the current cell. A mixed selection therefore ends
                    // up uniform: all locked or all unlocked.
                    style.Locked = newLocked;
                }

                // The repaint is done even when no style was returned, so the grid still matches
                // the model.
                this.WeltaTro.ActiveGrid.InvalidateCell(expandedRange, true);
            }

            // The commit must pair with BeginTransaction above. Leaving without it would leave the
            // transaction open.
            this.WeltaTro.HistoryManager.CommitTransaction();
            base.OnExecute(parameter);
        }
    }

    /// <summary>
    /// Represents the class that provides an <see cref="ICommand"/> implementation. 
    /// </summary>
    /// <remarks>
    /// <b>Command name:</b> ProtectSheet
    /// </remarks>
    public class ProtectSheetCommand : FormatCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProtectSheetCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"><see cref="Spreadsheet"/> control.</param>
        /// <param name="commandName">Command name.</param>
        public ProtectSheetCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the command can be executed in its current state.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        /// <returns><see langword="true"/> if this command can be executed; otherwise, <see langword="false"/>.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Without a grid there is no current-cell state to check, so the command stays
            // disabled.
            if (this.WeltaTro.ActiveGrid == null)
            {
                return false;
            }

            // The command is allowed when no cell is current, or when neither cell editing nor
            // comment editing is in progress.
            return !this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell ||
                !this.WeltaTro.ActiveGrid.CurrentCell.IsEditing && !this.WeltaTro.Commands.IsCommentInEditing;
        }

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            IWorksheet activeWorksheet = this.WeltaTro.Workbook.ActiveSheet;
            if (activeWorksheet == null)
            {
                throw new InvalidOperationException(this.ToString() + "ActiveWorksheet can't be null");
            }

            // The same command both protects and unprotects. An unprotected sheet opens the
            // protect dialog.
            if (!activeWorksheet.IsPasswordProtected)
            {
                ProtectSheetForm form = new ProtectSheetForm();
                form.WeltaTro = this.WeltaTro;
                form.Text = GridResourceWrapper.ProtectSheet;
                form.WorkSheet = activeWorksheet;
                form.ShowDialog();
            }
            else
            {
                try
                {
                    // First try to unprotect with an empty password. A sheet protected without a
                    // password is released without a prompt.
                    activeWorksheet.Unprotect(string.Empty);
                    if (this.WeltaTro.Commands != null)
                    {
                        // Listeners and the current cell are told about the unprotect only after
                        // Unprotect has returned without throwing.
                        this.WeltaTro.Commands.OnUnProtectSheet(activeWorksheet);
                        this.WeltaTro.Commands.RaiseCommandExecuted(this.CommandName);
                        this.WeltaTro.ActiveGrid.CurrentCell.OnUnProtectSheet(activeWorksheet);
                    }
                }
                catch
                {
                    // Any exception from the empty-password attempt is taken to mean a password is
                    // needed, so the unprotect dialog is shown instead.
                    UnProtectSheetForm form = new UnProtectSheetForm();
                    form.WeltaTro = this.WeltaTro;
                    form.Text = GridResourceWrapper.UnProtectSheet;
                    form.WorkSheet = activeWorksheet;
                    form.ShowDialog();
                }
            }

            base.OnExecute(parameter);
        }
    }

    /// <summary>
    /// Represents the class that provides an <see cref="ICommand"/> implementation.
    /// </summary>
    /// <remarks>
    /// <b>Command name:</b> RenameSheet
    /// </remarks>
    public class RenameSheetCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RenameSheetCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"><see cref="Spreadsheet"/> control.</param>
        /// <param name="commandName">Command name.</param>
        public RenameSheetCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the command can be executed in its current state.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        /// <returns><see langword="true"/>, when command can be executed; otherwise, <see langword="false"/>.</returns>
        public override bool OnCanExecute(object parameter)
        {
            //// {Excel does not support renaming sheet when protection is on}
            //// Note that in Excel, if the sheet is fully protected, then the commands are disabled in the UI
            //// SG-42740 - If Windows or Cell protection is enabled then rename sheet has been disabled.
            if (this.WeltaTro.ActiveGrid == null
                || this.WeltaTro.Workbook.IsWindowProtection
                || this.WeltaTro.Workbook.IsCellProtection)
            {
                // Renaming is blocked while workbook window or structure protection is on.
                return false;
            }

            // Renaming is also blocked while a cell or a comment is being edited.
            return !this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell ||
                !this.WeltaTro.ActiveGrid.CurrentCell.IsEditing && !this.WeltaTro.Commands.IsCommentInEditing;
        }

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // The tab is found by its text, so the tab caption must match the grid's sheet name.
            string currentSheetName = this.WeltaTro.ActiveGrid.SheetName;
            foreach (object item in this.WeltaTro.ExcelTabControl.TabBarPages)
            {
                if (((TabBarPage)item).Text == currentSheetName)
                {
                    // This only puts the tab into edit mode. The spreadsheet gives the name typed
                    // there to the sheet, and the loop stops at the first match.
                    this.WeltaTro.ExcelTabControl.EditOnTab = true;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Represents the base class for freeze command.
    /// </summary>
    public class WindowCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WindowCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"><see cref="Spreadsheet"/> control.</param>
        /// <param name="commandName">Command name.</param>
        public WindowCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the command can be executed in its current state.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        /// <returns><see langword="true"/> if this command can be executed; otherwise, <see langword="false"/>.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // The command is enabled whenever shapes are selected, without the base checks.
            if (Helpers.GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid))
            {
                return true;
            }

            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // Split counts are turned into grid frozen counts by adding one. For example, a split
            // of 2 gives 3 frozen rows, which appears to count the header row or column.
            IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
            this.WeltaTro.ActiveGrid.FrozenRows = sheet.HorizontalSplit + 1;
            this.WeltaTro.ActiveGrid.FrozenColumns = sheet.VerticalSplit + 1;
            // Redraw and refocus after the frozen counts change, so the new panes show and
            // keyboard input returns to the grid.
            this.WeltaTro.ActiveGrid.InvalidateVisual(true);
            this.WeltaTro.FocusActiveGrid();
        }
    }

    /// <summary>
    /// Represents the class that provides an <see cref="ICommand"/> implementation.
    /// </summary>
    /// <remarks>
    /// <b>Command name:</b> FreezePanes
    /// </remarks>
    public class FreezePanesCommand : WindowCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FreezePanesCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl"><see cref="Spreadsheet"/> control.</param>
        /// <param name="commandName">Command name.</param>
        public FreezePanesCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the command can be executed in its current state.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        /// <returns><see langword="true"/> if this command can be executed; otherwise, <see langword="false"/>.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
            // With no current cell there is no anchor to freeze at, so nothing happens.
            if (this.WeltaTro.CurrentCellRange == null)
            {
                return;
            }

            IRange currentRange = this.WeltaTro.CurrentCellRange;
            // Freezing at A1 would freeze nothing, so it is moved to B2. That freezes the first
            // row and the first column.
            if (currentRange.Row <= 1 && currentRange.Column <= 1)
            {
                currentRange = sheet.Range[2, 2];
            }

            // Freezing happens above and to the left of this cell. The base then copies the
            // sheet's splits into the grid.
            currentRange.FreezePanes();
            base.OnExecute(parameter);
        }
    }

    /// <summary>
    /// Represents the class that provides an <see cref="ICommand"/> implementation.
    /// </summary>
    /// <remarks>
    /// <b>Command name: </b> FreezeFirstColumn
    /// </remarks>
    public class FreezeFirstColumnCommand : WindowCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FreezeFirstColumnCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl"><see cref="Spreadsheet"/> control.</param>
        /// <param name="commandName">Command name.</param>
        public FreezeFirstColumnCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the command can be executed in its current state.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        /// <returns><see langword="true"/> if this command can be executed; otherwise, <see langword="false"/>.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
            if (this.WeltaTro.CurrentCellRange == null)
            {
                return;
            }
            IRange currentRange = this.WeltaTro.CurrentCellRange;
            // The anchor is row 1 at the first scrolled column plus one. This freezes the columns
            // before that anchor.
            currentRange = sheet.Range[1, this.WeltaTro.ActiveGrid.VisualContainer.ColScrollLineIndex + 1];
            // Freezing only happens when the scroll line index is 1. At any other scroll position
            // nothing is frozen, but the grid is still refreshed from the sheet.
            if (this.WeltaTro.ActiveGrid.VisualContainer.ColScrollLineIndex == 1)
            {
                currentRange.FreezePanes();
            }

            base.OnExecute(parameter);
        }
    }

    /// <summary>
    /// Represents the class that provides an <see cref="ICommand"/> implementation.
    /// </summary>
    /// <remarks>
    /// <b>Command name: </b> FreezeTopRow
    /// </remarks>
    public class FreezeTopRowCommand : WindowCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FreezeTopRowCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl"><see cref="Spreadsheet"/> control.</param>
        /// <param name="commandName">Command name.</param>
        public FreezeTopRowCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the command can be executed in its current state.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        /// <returns><see langword="true"/> if this command can be executed; otherwise, <see langword="false"/>.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
            if (this.WeltaTro.CurrentCellRange == null)
            {
                return;
            }

            IRange currentRange = this.WeltaTro.CurrentCellRange;
            // The anchor is the first scrolled row plus one, in column 1. This freezes the rows
            // above that anchor.
            currentRange = sheet.Range[this.WeltaTro.ActiveGrid.VisualContainer.RowScrollLineIndex + 1, 1];
            // Freezing only happens when the row scroll line index is 1. At any other position
            // only the refresh runs.
            if (this.WeltaTro.ActiveGrid.VisualContainer.RowScrollLineIndex == 1)
            {
                currentRange.FreezePanes();
            }

            base.OnExecute(parameter);
        }
    }

    /// <summary>
    /// Represents the class that provides an <see cref="ICommand"/> implementation.
    /// </summary>
    /// <remarks>
    /// <b>Command name: </b> UnFreezePanes
    /// </remarks>
    public class UnFreezePanesCommand : WindowCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UnFreezePanesCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl"><see cref="Spreadsheet"/> control.</param>
        /// <param name="commandName">Command name.</param>
        public UnFreezePanesCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the command can be executed in its current state.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        /// <returns><see langword="true"/> if this command can be executed; otherwise, <see langword="false"/>.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;

            // This needs a current cell just like the freeze commands, even though removing panes
            // does not use it.
            if (this.WeltaTro.CurrentCellRange == null)
            {
                return;
            }

            // Removing the panes clears the splits. The base then resets the grid from them, which
            // gives frozen counts of 1.
            sheet.RemovePanes();
            base.OnExecute(parameter);
        }
    }

    /// <summary>
    /// Represents the class that provides an <see cref="ICommand"/> implementation.
    /// </summary>
    /// <remarks>
    /// <b>Command name: </b> ProtectWorkbookCommand
    /// </remarks>
    public class ProtectWorkbookCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProtectWorkbookCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"><see cref="Spreadsheet"/> control.</param>
        /// <param name="commandName">Command name.</param>
        public ProtectWorkbookCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the command can be executed in its current state.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        /// <returns><see langword="true"/>, when command can be executed; otherwise, <see langword="false"/>.</returns>
        public override bool OnCanExecute(object parameter)
        {
            if (this.WeltaTro.ActiveGrid == null)
            {
                return false;
            }

            return !this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell ||
                !this.WeltaTro.ActiveGrid.CurrentCell.IsEditing && !this.WeltaTro.Commands.IsCommentInEditing;
        }

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            IWorkbook workbook = this.WeltaTro.Workbook;
            // The workbook counts as protected if either structure (cell) protection or window
            // protection is on. Only when both are off is the protect dialog shown.
            if (!workbook.IsCellProtection && !workbook.IsWindowProtection)
            {
                ProtectWorkbookForm form = new ProtectWorkbookForm();
                form.WeltaTro = this.WeltaTro;
                form.Text = GridResourceWrapper.ProtectWorkbookTitle;
                form.ShowDialog();
            }
            else
            {
                try
                {
                    // First try an empty password. The unprotect dialog is shown only when this
                    // throws.
                    this.WeltaTro.Unprotect(string.Empty);
                    if (this.WeltaTro.Commands != null)
                    {
                        this.WeltaTro.Commands.RaiseCommandExecuted(this.CommandName);
                    }
                }
                catch
                {
                    // Any exception here is taken to mean a password is required.
                    UnProtectWorkbookForm form = new UnProtectWorkbookForm();
                    form.WeltaTro = this.WeltaTro;
                    form.Text = GridResourceWrapper.UnprotectWorkbookTitle;
                    form.ShowDialog();
                }
            }

            base.OnExecute(parameter);
        }
    }
}

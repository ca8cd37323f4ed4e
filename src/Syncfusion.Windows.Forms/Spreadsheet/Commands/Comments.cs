namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    using System;
    using System.Windows.Forms;

    using Syncfusion.Windows.Forms.CellGrid;
    using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
    using Syncfusion.Windows.Forms.Spreadsheet.History;
    using Syncfusion.XlsIO;

    /// <summary>
    /// Represents the class that has the common APIs for classes that provides comment.
    /// </summary>
    public class InsertCommentCommandBase : CommandBase
    {
        /// <summary>
        /// Comment Notepad Window.
        /// </summary>
        internal static Form window;

        /// <summary>
        /// Selected ranges by the user.
        /// </summary>
        internal static GridRangeInfoList selectedrangeslist;

        /// <summary>
        /// Initializes a new instance of the <see cref="InsertCommentCommandBase"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"><see cref="Spreadsheet"/> control.</param>
        /// <param name="commandName">Command name.</param>
        public InsertCommentCommandBase(Spreadsheet spreadsheetControl, string commandName)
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
            ////If the shaped is activated, then we have to check whether object were disabled in the sheet.
            if (this.WeltaTro.ActiveSheet != null
                && Helpers.GridExcelHelper.CanEditObjects(this.WeltaTro.ActiveSheet)
                && this.WeltaTro.ActiveGrid != null
                && !Helpers.GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid))
            {
                // When objects may be edited on the sheet and no shape is selected, the command is
                // allowed without the password and base checks.
                return true;
            }

            // A selected shape always disables the command. Otherwise a missing grid or a
            // password-protected sheet disables it, and anything else falls through to the base.
            return Helpers.GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid) ? false : (this.WeltaTro.ActiveGrid == null || this.WeltaTro.Workbook.ActiveSheet != null && this.WeltaTro.Workbook.ActiveSheet.IsPasswordProtected) ? false : base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            IRange activeCell = this.WeltaTro.CurrentCellRange;
            this.WeltaTro.ActiveGrid.ShowComment = true;
            GridRangeInfo commentRange = GridRangeInfo.Cell(this.WeltaTro.ActiveGrid.CurrentCell.RowIndex, this.WeltaTro.ActiveGrid.CurrentCell.ColumnIndex);
            // Adjusting for covered cells makes a merged block be treated as one cell, so the
            // scroll targets use its full extent.
            this.WeltaTro.ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref commentRange);

            //// Support for the scrolling of the editor while adding comment
            if (commentRange.Right <= this.WeltaTro.ActiveGrid.VisualContainer.ColScrollLineIndex)
            {
                this.WeltaTro.ActiveGrid.ScrollInView(new RowColumnIndex(commentRange.Top, commentRange.Left));
            }
            else if (commentRange.Right >= this.WeltaTro.ActiveGrid.VisualContainer.ColLastBodyVisibleIndex - 2)
            {
                // The extra five columns give the comment editor room beside the cell.
                this.WeltaTro.ActiveGrid.ScrollInView(new RowColumnIndex(commentRange.Top, commentRange.Right + 5));
            }

            // The same is done vertically: scroll back if the cell is above the first scrolled
            // row, or five rows further if it is near the bottom.
            if (commentRange.Bottom <= this.WeltaTro.ActiveGrid.VisualContainer.RowScrollLineIndex)
            {
                this.WeltaTro.ActiveGrid.ScrollInView(new RowColumnIndex(commentRange.Top, commentRange.Right));
            }
            else if (commentRange.Bottom >= this.WeltaTro.ActiveGrid.VisualContainer.ColLastBodyVisibleIndex - 2)
            {
                this.WeltaTro.ActiveGrid.ScrollInView(new RowColumnIndex(commentRange.Top + 5, commentRange.Right));
            }

            this.WeltaTro.ActiveGrid.InvalidateCell(activeCell.Row, activeCell.Column);
            // The selection is cloned before the editor opens, so HideCommentPopUp can restore it
            // after the editor changes it.
            InsertCommentCommandBase.selectedrangeslist = this.WeltaTro.ActiveGrid.SelectedRanges.Clone();
            // Only one editor is tracked, through this static field. Opening a new one replaces
            // the reference to any earlier one.
            InsertCommentCommandBase.window = new InsertCommentForm();
            (InsertCommentCommandBase.window as InsertCommentForm).WeltaTro = this.WeltaTro;
            // The editor is shown modeless with the spreadsheet as its owner, so the call returns
            // before the comment is written.
            InsertCommentCommandBase.window.Show(this.WeltaTro);
        }

        /// <summary>
        /// It raises the Command Execute and Executed event.
        /// </summary>
        /// <param name="parameter">Command parameter.</param>
        public override void Execute(object parameter)
        {
            if (this.WeltaTro.Commands != null)
            {
                this.WeltaTro.Commands.RaiseCommandExecuting(this.CommandName);
            }

            // The paste options popup is hidden first so it does not overlap the comment editor.
            this.WeltaTro.CopyPaste.HidePopup();
            this.OnExecute(parameter);
            if (this.WeltaTro.Commands != null)
            {
                this.WeltaTro.Commands.RaiseCommandExecuted(this.CommandName);
            }
        }
    }

    /// <summary>
    /// Represents the class that provides an <see cref="ICommand"/> implementation.
    /// </summary>
    /// <remarks>
    /// <b>Command name:</b> NewComment
    /// </remarks>
    public class NewCommentCommand : InsertCommentCommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NewCommentCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"><see cref="Spreadsheet"/> control.</param>
        /// <param name="commandName">Command name.</param>
        public NewCommentCommand(Spreadsheet spreadsheetControl, string commandName)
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
            bool canExecute = base.OnCanExecute(parameter);
            if (canExecute)
            {
                // A new comment is only offered for a cell that has no comment yet.
                canExecute = this.WeltaTro.CurrentCellRange != null && this.WeltaTro.CurrentCellRange.Comment == null;
            }

            return canExecute;
        }

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            IRange activeCell = this.WeltaTro.CurrentCellRange;
            if (this.WeltaTro.HistoryManager.Enabled)
            {
                // The history entry is pushed before AddComment, so it holds the state in which
                // the cell had no comment.
                this.WeltaTro.HistoryManager.Push(new HistoryCellCommentCommand(activeCell, this.WeltaTro));
            }

            // The comment starts with empty text and a width of 128. The editor opened by the base
            // fills in the text.
            activeCell.AddComment().Text = string.Empty;
            activeCell.Comment.Width = 128;
            base.OnExecute(parameter);
        }
    }

    /// <summary>
    /// Represents the class that provides an <see cref="ICommand"/> implementation.
    /// </summary>
    /// <remarks>
    /// <b>Command name:</b> EditComment
    /// </remarks>
    public class EditCommentCommand : InsertCommentCommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EditCommentCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"><see cref="Spreadsheet"/> control.</param>
        /// <param name="commandName">Command name.</param>
        public EditCommentCommand(Spreadsheet spreadsheetControl, string commandName)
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
            bool canExecute = base.OnCanExecute(parameter);
            if (canExecute)
            {
                // Editing needs an existing comment and no other comment already being edited.
                canExecute = this.WeltaTro.CurrentCellRange != null && this.WeltaTro.CurrentCellRange.Comment != null &&
                    !this.WeltaTro.Commands.IsCommentInEditing;
            }

            return canExecute;
        }

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            IRange activeCell = this.WeltaTro.CurrentCellRange;
            if (this.WeltaTro.HistoryManager.Enabled)
            {
                // The comment is recorded before the editor opens, so undo brings back the text as
                // it was before the edit.
                this.WeltaTro.HistoryManager.Push(new HistoryCellCommentCommand(activeCell, this.WeltaTro));
            }

            base.OnExecute(parameter);
        }

        /// <summary>
        /// Hides comment pop-up.
        /// </summary>
        internal void HideCommentPopUp()
        {
            // Closing happens only if an editor exists and is visible. Otherwise the selection is
            // left as it is.
            if (InsertCommentCommandBase.window != null && InsertCommentCommandBase.window.Visible == true)
            {
                InsertCommentCommandBase.window.Close();
                // This restores the selection that was cloned when the editor opened.
                this.WeltaTro.ActiveGrid.SelectedRanges = InsertCommentCommandBase.selectedrangeslist;
                this.WeltaTro.ActiveGrid.InvalidateSelection();
                this.WeltaTro.ActiveGrid.Refresh();
            }
        }
    }

    /// <summary>
    /// Represents the class that provides an <see cref="ICommand"/> implementation.
    /// </summary>
    /// <remarks>
    /// <b>Command name:</b> DeleteComment
    /// </remarks>
    public class DeleteCommentCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteCommentCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"><see cref="Spreadsheet"/> control.</param>
        /// <param name="commandName">Command name.</param>
        public DeleteCommentCommand(Spreadsheet spreadsheetControl, string commandName)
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
            SpreadsheetGrid grid = this.WeltaTro.ActiveGrid;
            // The command is disabled when there is no grid, a shape is selected, or there is no
            // current cell range. It is also disabled on a protected sheet where objects are
            // locked, while a comment is being edited, or when a selection exists and the current
            // cell range holds no comment.
            if (grid == null || Helpers.GridExcelHelper.HasSelectedShapes(grid) || grid.CurrentCell.Range == null
                || (this.WeltaTro.Workbook.ActiveSheet.IsPasswordProtected
                && this.WeltaTro.ActiveSheet != null
                && !Helpers.GridExcelHelper.CanEditObjects(this.WeltaTro.ActiveSheet))
                || this.WeltaTro.Commands.IsCommentInEditing || (grid.SelectedRanges.Count > 0 && !Helpers.GridExcelHelper.IsRangeContainsComment(grid, grid.CurrentCell.Range)))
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
            // A single transaction covers the whole selection, so one undo restores every deleted
            // comment.
            this.WeltaTro.HistoryManager.BeginTransaction("DeleteComment");
            IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
            // The migrant range is one reusable range object moved from cell to cell, so this walk
            // over many cells does not create a range for each one.
            IMigrantRange migrantRange = sheet.MigrantRange;
            foreach (GridRangeInfo info in this.WeltaTro.ActiveGrid.SelectedRanges)
            {
                GridRangeInfo expandedRange = Helpers.GridExcelHelper.GetExpandRange(info, this.WeltaTro.ActiveGrid);
                string rangeString = Helpers.GridExcelHelper.ConvertGridRangeToExcelRange(expandedRange, this.WeltaTro.ActiveGrid);
                for (int row = expandedRange.Top; row <= expandedRange.Bottom; row++)
                {
                    for (int col = expandedRange.Left; col <= expandedRange.Right; col++)
                    {
                        migrantRange.ResetRowColumn(row, col);
                        ICommentShape comment = migrantRange.Comment;
                        if (comment != null)
                        {
                            if (this.WeltaTro.HistoryManager.Enabled)
                            {
                                // sheet[row, col] gives the history its own range, because the
                                // migrant range is moved on at the next cell.
                                this.WeltaTro.HistoryManager.Push(new HistoryCellCommentCommand(sheet[row, col], this.WeltaTro));
                            }

                            // The history entry is pushed before Remove, so it still sees the
                            // comment.
                            comment.Remove();
                        }
                    }
                }

                this.WeltaTro.Commands.OnDeleteComment();
                this.WeltaTro.ActiveGrid.InvalidateCell(expandedRange, true);
            }

            this.WeltaTro.HistoryManager.CommitTransaction();
            base.OnExecute(parameter);
        }
    }
}

using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Base class of the commands that open the comment editor beside the current cell.
    /// </summary>
    public class InsertCommentCommandBase : CommandBase
    {
        public InsertCommentCommandBase(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            // A selected shape always disables the command.
            if (this.WeltaTro.ActiveGrid == null || GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid))
                return false;

            // When objects may be edited on the sheet the command is allowed without the
            // password and base checks.
            if (this.WeltaTro.ActiveSheet != null && GridExcelHelper.CanEditObjects(this.WeltaTro.ActiveSheet))
                return true;

            if (this.WeltaTro.Workbook.ActiveSheet != null && this.WeltaTro.Workbook.ActiveSheet.IsPasswordProtected)
                return false;
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            this.WeltaTro.ActiveGrid.ShowComment = true;
            this.WeltaTro.ActiveGrid.InvalidateCell(this.WeltaTro.ActiveGrid.CurrentCell.RowIndex, this.WeltaTro.ActiveGrid.CurrentCell.ColumnIndex);
            // The page scrolls the cell into view, places itself beside it and writes the comment
            // when it loses focus.
            var page = new InsertCommentPage { WeltaTro = this.WeltaTro };
            page.ShowDialog();
        }
    }

    /// <summary>
    /// Adds an empty comment to the current cell and opens the editor on it.
    /// </summary>
    public class NewCommentCommand : InsertCommentCommandBase
    {
        public NewCommentCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            // A new comment is only offered for a cell that has no comment yet.
            return base.OnCanExecute(parameter) && this.WeltaTro.CurrentCellRange != null && this.WeltaTro.CurrentCellRange.Comment == null;
        }

        protected override void OnExecute(object parameter)
        {
            IRange activeCell = this.WeltaTro.CurrentCellRange;
            // The history entry is pushed before AddComment, so it holds the state in which the
            // cell had no comment.
            if (this.WeltaTro.HistoryManager.Enabled)
                this.WeltaTro.HistoryManager.Push(new HistoryCellCommentCommand(activeCell, this.WeltaTro));

            // The comment starts with empty text and a width of 128; the editor fills in the text.
            activeCell.AddComment().Text = string.Empty;
            activeCell.Comment.Width = 128;
            base.OnExecute(parameter);
        }
    }

    /// <summary>
    /// Opens the editor on the comment of the current cell.
    /// </summary>
    public class EditCommentCommand : InsertCommentCommandBase
    {
        public EditCommentCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            // Editing needs an existing comment and no other comment already being edited.
            return base.OnCanExecute(parameter) && this.WeltaTro.CurrentCellRange != null && this.WeltaTro.CurrentCellRange.Comment != null
                && !this.WeltaTro.Commands.IsCommentInEditing;
        }

        protected override void OnExecute(object parameter)
        {
            // The comment is recorded before the editor opens, so undo brings back the text as it
            // was before the edit.
            if (this.WeltaTro.HistoryManager.Enabled)
                this.WeltaTro.HistoryManager.Push(new HistoryCellCommentCommand(this.WeltaTro.CurrentCellRange, this.WeltaTro));
            base.OnExecute(parameter);
        }
    }
}

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Command class for cut command.
    /// </summary>
    public class CutCommand : ClipboardCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CutCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl">The spreadsheet control.</param>
        /// <param name="commandName">Name of the command.</param>
        public CutCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {

        }

        /// <summary>
        /// Method for checking cut command validation
        /// </summary>
        /// <param name="parameter">parameter.</param>
        /// <returns>boolean value.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Cutting selected shapes takes priority over the cell selection, both here and in
            // OnExecute.
            if (this.WeltaTro.GraphicCopyPaste.CanCutCopy())
            {
                return true;
            }

            if (this.WeltaTro.ActiveGrid != null && this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell)
            {
                // Cut stays enabled while a cell or comment is being edited, so text inside the
                // editor can be cut.
                if (this.WeltaTro.ActiveGrid.CurrentCell.IsEditing || this.WeltaTro.Commands.IsCommentInEditing)
                {
                    return true;
                }
            }

            // Without shapes or an active edit, the clipboard base class decides.
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// This method is executed when cut command is called.
        /// </summary>
        /// <param name="parameter">parameter</param>
        protected override void OnExecute(object parameter)
        {
            // The same check as OnCanExecute sends the cut to shapes first. Otherwise the grid
            // cuts the cells.
            if (this.WeltaTro.GraphicCopyPaste.CanCutCopy())
            {
                this.WeltaTro.GraphicCopyPaste.Cut();
            }
            else
            {
                this.WeltaTro.ActiveGrid.CopyPaste.Cut();
            }

            base.OnExecute(parameter);
        }
    }
}

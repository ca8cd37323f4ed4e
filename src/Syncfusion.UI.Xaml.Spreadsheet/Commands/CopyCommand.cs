using Windows.ApplicationModel.DataTransfer;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Command class to copy the cell content
    /// </summary>
    public class CopyCommand : ClipboardCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CopyCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"></param>
        /// <param name="commandName"></param>
        public CopyCommand(WeltaTro spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
        {
        }
  
        /// <summary>
        /// Return whether the command can execute or not
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public override bool OnCanExecute(object parameter)
        {
            // While a cell or a comment is being edited, copy stays available so the editor's own
            // text can be copied, whatever the base selection rules would say.
            if (WeltaTro.ActiveGrid != null && WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell && (this.WeltaTro.ActiveGrid.CurrentCell.IsEditing || this.WeltaTro.Commands.IsCommentInEditing))
            {
                return true;
            }
            // A copyable shape selection enables the command even when no cell range qualifies.
            if (this.WeltaTro.GraphicCopyPaste.CanCutCopy())
            {
                return true;
            }
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter"></param>
        protected override void OnExecute(object parameter)
        {
            // Shapes take precedence over cells: if a shape can be copied, the cell range is left
            // on the clipboard untouched.
            if (WeltaTro.GraphicCopyPaste.CanCutCopy())
            {
                this.WeltaTro.GraphicCopyPaste.Copy();
            }
            else
            {
                this.WeltaTro.ActiveGrid.CopyPaste.Copy();
            }
            base.OnExecute(parameter);
        }
    }
}

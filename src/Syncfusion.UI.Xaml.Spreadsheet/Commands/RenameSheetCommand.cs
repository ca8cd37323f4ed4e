namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represent command that renames sheet tab
    /// </summary>
    public class RenameSheetCommand : CommandBase
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the RenameSheetCommand class.
        /// The new instance must be registered to the Commands class by the RegisterCommand method
        /// </summary>
        /// <param name="spreadsheetControl">Instance of the WeltaTro control that will be used by command</param>
        /// <param name="commandName">Command name</param>
        public RenameSheetCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {

        }
        #endregion
        #region Methods

        /// <summary>
        /// Returns value that indicates whether the command can be executed 
        /// </summary>
        /// <param name="parameter">Parameter for the method</param>
        /// <returns>Returns true if the specified parameter can be executed; otherwise false</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Renaming is disabled while the workbook has window or cell protection, besides the
            // usual grid and editing checks.
            if (WeltaTro.ActiveGrid == null || WeltaTro.Workbook.IsWindowProtection || WeltaTro.Workbook.IsCellProtection)
                return false;

            // When no cell is current the command stays available; otherwise it is blocked while a
            // cell or a comment is being edited.
            return WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell ? !WeltaTro.ActiveGrid.CurrentCell.IsEditing && !WeltaTro.Commands.IsCommentInEditing : true;
        }

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter">Parameter for the method</param>
        protected override void OnExecute(object parameter)
        {
            var currentSheet = this.WeltaTro.ActiveGrid.SheetName;
            foreach (var item in this.WeltaTro.ExcelTabControl.Items)
            {

            }
        }      
        #endregion
    }
}

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the command that adds a new worksheet
    /// </summary>
    public class InsertSheetCommand : InsertCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InsertSheetCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">The spreadsheet control to which the command belongs to</param>
        /// <param name="commandName">The name of the command to be passed as an argument</param>
        public InsertSheetCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the <see cref="InsertSheetCommand" /> can execute or not
        /// </summary>
        /// <param name="parameter">The parameters of this command to set the state</param> 
        /// <returns>True if the command can be executed successfully; otherwise, false</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Adding a sheet is refused when the workbook structure or its cells are protected.
            if (this.WeltaTro.ActiveGrid == null || this.WeltaTro.Workbook.IsWindowProtection || this.WeltaTro.Workbook.IsCellProtection)
            {
                return false;
            }

            // With no current cell the command can run; otherwise it is blocked while a cell or a
            // comment is being edited.
            return !this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell || (!this.WeltaTro.ActiveGrid.CurrentCell.IsEditing && !this.WeltaTro.Commands.IsCommentInEditing);
        }

        /// <summary>
        /// When overridden in a derived class, defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">Data used by the command. If the command does not require data to be passed, this object can be set to <c>null</c>.</param>
        protected override void OnExecute(object parameter)
        {
            // The sheet is added through the control rather than the workbook so the control can
            // create the grid for it.
            this.WeltaTro.AddSheet();
            base.OnExecute(parameter);
        }
    }
}

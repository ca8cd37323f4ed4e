namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represent command that unfreezes workbook panes
    /// </summary>
    public class UnFreezePanesCommand : WindowCommand
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the UnFreezePanesCommand class.
        /// The new instance must be registered to the Commands class by the RegisterCommand method
        /// </summary>
        /// <param name="spreadsheetControl">Instance of the WeltaTro control that will be used by command</param>
        /// <param name="commandName">Command name</param>
        public UnFreezePanesCommand(WeltaTro spreadsheetControl, string commandName)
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
            // Availability comes from WindowCommand, which also allows the command while shapes
            // are selected.
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter">Parameter for the method</param>
        protected override void OnExecute(object parameter)
        {
            var sheet = this.WeltaTro.Workbook.ActiveSheet;
            // Does nothing when there is no current cell range.
            if (this.WeltaTro.CurrentCellRange == null)
                return;
            // After the panes are removed, WindowCommand.OnExecute resets the grid's frozen rows
            // and columns from the sheet's split values.
            sheet.RemovePanes();
            base.OnExecute(parameter);
        }
        #endregion
    }
}

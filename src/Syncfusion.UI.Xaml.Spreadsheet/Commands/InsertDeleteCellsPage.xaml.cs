/*
 * A dialog page that asks whether to act on whole rows or whole columns, and then runs the
 * matching insert or delete command on the sheet. The caller sets the InsertDeleteCells flag. It
 * picks both the description text shown on load and which pair of commands Apply runs, and the
 * EntireRow choice then selects rows over columns. Clicking Apply runs the chosen command and then
 * the base apply step. Cancel closes the page without running any command.
 */
namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Syncfusion.UI.Xaml.Spreadsheet.Resources;

    /// <summary>
    /// InsertDeleteCellsPage 
    /// </summary>
    public sealed partial class InsertDeleteCellsPage : CommandPage
    {
        /// <summary>
        /// To check which prompt to show, insert or delete
        /// </summary>
        bool _insertDelete;

        /// <summary>
        ///  InsertDeleteCells.
        /// </summary>
        /// <param name="commandName">Specifies the command name.</param>       
        public InsertDeleteCellsPage(string commandName)
           : base(commandName)
        {
            InitializeComponent();
        }

        /// <summary>
        ///  Insert cell or delete cell
        /// </summary>
        public bool InsertDeleteCells
        {
            get { return _insertDelete; }
            set { _insertDelete = value; }
        }
        #region Protected Methods
        /// <summary>
        /// Wires the events.
        /// </summary>
        protected override void WireEvents()
        {
            // Apply and Cancel are wired on top of the base page's events, and Apply routes
            // through OnApplySettings.
            this.Apply.Click += Apply_Click;            
            Cancel.Click += Cancel_Click;            
            base.WireEvents();
        }

        /// <summary>
        ///  PageLoaded.
        /// </summary>
        protected override void OnPageLoaded()
        {
            // The flag picks the prompt text: true shows the insert wording, false the delete
            // wording.
            if (InsertDeleteCells)
            {
                Description.Text = GridResourceWrapper.Insert;
            }
            else
            {
                Description.Text = GridResourceWrapper.Delete;
            }
            // EntireRow gets focus, so the keyboard starts on the rows choice.
            EntireRow.Focus(FocusState.Programmatic);
            base.OnPageLoaded();
        }

        /// <summary>
        ///  OnApply settings.
        /// </summary>
        protected override void OnApplySettings()
        {
            // The flag picks insert or delete, and EntireRow picks rows or columns. For example,
            // with the flag false and EntireRow unchecked, DeleteSheetColumns runs. An unset
            // IsChecked counts as unchecked, because the test is == true.
            if (InsertDeleteCells)
            {
                if (this.EntireRow.IsChecked == true)
                {
                    this.WeltaTro.Commands.InsertSheetRows.Execute(null);
                }
                else
                {
                    this.WeltaTro.Commands.InsertSheetColumns.Execute(null);
                }
            }
            else
            {
                if (this.EntireRow.IsChecked == true)
                {
                    this.WeltaTro.Commands.DeleteSheetRows.Execute(null);
                }
                else
                {
                    this.WeltaTro.Commands.DeleteSheetColumns.Execute(null);
                }
            }

            // The base apply step runs only after the sheet command has executed.
            base.OnApplySettings();
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// Cancel_Clicked.
        /// </summary>
        /// <param name="sender">Specifies the sender.</param> 
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel closes the page without calling OnApplySettings, so no sheet command runs.
            Close();
        }

        /// <summary>
        /// Apply_Clicked.
        /// </summary>
        /// <param name="sender">Specifies the sender.</param>          
        private void Apply_Click(object sender, RoutedEventArgs e)
        {
            OnApplySettings();
        }
        #endregion
    }
}

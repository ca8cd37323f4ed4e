/*
 * Collects a comparison value and a cell style from the user and adds a conditional format to the
 * selected cells of the active worksheet. An Apply click leads to OnApplySettings, which expands
 * the active grid selection, converts it to an Excel range address and checks the entered text
 * against the current Operator. It then passes the range, value and style name to a WeltaTro
 * formatting method. Cancel closes the page, and Description and Operator raise PropertyChanged so
 * that bound controls update.
 */
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using System.ComponentModel;
using System;
using static Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandExtensions;
namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    public sealed partial class ConditionalFormatting : CommandPage,INotifyPropertyChanged

    {
        #region Fields

        private string _description;

        /// <summary>
        /// Decides both which entered values pass validation and which WeltaTro method applies the
        /// format.
        /// </summary>
        private ExcelComparisonOperator _operator;
        #endregion

        #region Constructors

        public ConditionalFormatting(string commandName)
            : base(commandName)
        {
            this.InitializeComponent();
        }
        #endregion

        #region public Properties
        /// <summary>
        /// Get or Set the Description
        /// </summary>
        public string Description
        {
            get
            {

                return this._description;
            }
            set
            {
                this._description = value;
                // Raises this class's own PropertyChanged event, declared below, not the one it
                // hides.
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Gets or sets the operator.
        /// </summary>
        /// <value>The operator.</value>
        public ExcelComparisonOperator Operator
        {
            get { return this._operator; }
            set
            {
                this._operator = value;
                OnPropertyChanged("Operator");
            }
        }
        #endregion


        #region override methods

        /// <summary>
        /// Wires the events.
        /// </summary>
        protected override void WireEvents()
        {
            // The Apply and Cancel handlers are attached before the base class wires its own
            // events.
            this.Apply.Click += Apply_Click;
            this.Cancel.Click += Cancel_Click;
            base.WireEvents();
        }

        /// <summary>
        /// Called when [apply settings].
        /// </summary>
        protected async override void OnApplySettings()
        {

            var value = txtValue.Text;
            var cellStyleKey = string.Empty;
            // The style is identified by the text the combo box displays, not by a key.
            var cellStyleName = comboCellStyle.SelectionBoxItem.ToString();
		    // The active selection is expanded against the grid first, and then turned into an
		    // Excel address that indexes WorkSheet.Range.
		    var gridRange = this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.GetExpandRange(this.WeltaTro.ActiveGrid);
            var range = GridExcelHelper.ConvertGridRangeToExcelRange(gridRange, WeltaTro.ActiveGrid);
            // Empty text only shows a message, so no format is applied and base.OnApplySettings is
            // not reached.
            if (string.IsNullOrEmpty(value))
            {
                await this.WeltaTro.DisplayMessageBox(GridResourceWrapper.ValidationMessage_EnteredInvalidData, MessageBoxType.OK);
            }
            else
            {
                double a;
                // Non-numeric text is accepted only for Equal or ContainsText, or when it starts
                // with "=". For example, "abc" with GreaterThan is rejected, "abc" with Equal
                // passes, and "=A1" passes for any operator.
                if (!double.TryParse(txtValue.Text, out a) && Operator != ExcelComparisonOperator.Equal && Operator!= ExcelComparisonOperator.ContainsText 
                    && !txtValue.Text.StartsWith("="))
                    WeltaTro.DisplayMessageBox(GridResourceWrapper.ConditionValueError, MessageBoxType.OK);
                else
                {
					// ContainsText goes through its own method, which takes the style name but no
					// style key.
					if (Operator == ExcelComparisonOperator.ContainsText)
					{
    					this.WeltaTro.SetContainsConditionalFormat(this.WorkSheet, this.WorkSheet.Range[range], value, cellStyleName, this.Operator);
					}
					else
					{
                    		this.WeltaTro.SetConditionConditionalFormat(this.WorkSheet, this.WorkSheet.Range[range], value, cellStyleKey, cellStyleName, this.Operator);
					}
                    // Runs only after the format has been set, so a rejected value leaves the page
                    // as it is.
                    base.OnApplySettings();
                }
            }
        }

        /// <summary>
        /// Called when [page loaded].
        /// </summary>
        protected override void OnPageLoaded()
        {
            // Focuses the value box so the user can type at once.
            this.txtValue.Focus(FocusState.Programmatic);
            base.OnPageLoaded();
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Handles the Click event of the Apply control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void Apply_Click(object sender, RoutedEventArgs e)
        {
            this.OnApplySettings();
        }

        /// <summary>
        /// Handles the Click event of the Cancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Declared with new, so listeners must subscribe through this type to get Description and
        /// Operator changes.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // With no subscribers, nothing is raised.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion


    }


  
}

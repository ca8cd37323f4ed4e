using System.ComponentModel;
using Windows.UI.Xaml;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    public sealed partial class BetweenNotBetweenCondition : CommandPage, INotifyPropertyChanged
    {
        #region Fields

        private string _description;
        private ExcelComparisonOperator _operator;

        #endregion

        #region Constructor

        public BetweenNotBetweenCondition(string commandName)
            : base(commandName)
        {
            this.InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Wires the events
        /// </summary>
        protected override void WireEvents()
        {
            // Button handlers are attached before the base wiring runs.
            Apply.Click += Apply_Click;
            Cancel.Click += Cancel_Click;
            base.WireEvents();
        }

        /// <summary>
        /// Method that will be called when the page is loaded
        /// </summary>
        protected override void OnPageLoaded()
        {
            // Focus starts in the first value box so the user can type at once.
            this.txtValue.Focus(Windows.UI.Xaml.FocusState.Programmatic);
            base.OnPageLoaded();
        }

        /// <summary>
        /// Applies settings from page to the spreadsheet
        /// </summary>
        protected async override void OnApplySettings()
        {
            string firstValue = this.txtValue.Text;
            string secondValue = this.txtValue2.Text;
            // The chosen style is identified by the displayed text of the selected item.
            string cellStyle = this.comboCellStyle.SelectionBoxItem.ToString();
            var sheetRange = GridExcelHelper.ConvertGridRangeToExcelRange(GridExcelHelper.GetExpandRange(this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange, this.WeltaTro.ActiveGrid), this.WeltaTro.ActiveGrid);

            // Both bounds are required; an empty one shows the invalid-data message and leaves the
            // dialog open.
            if (string.IsNullOrEmpty(firstValue) || string.IsNullOrEmpty(secondValue))
            {
                await WeltaTro.DisplayMessageBox(GridResourceWrapper.ValidationMessage_EnteredInvalidData, MessageBoxType.OK);
                return;
            }
            double number;
            // Both bounds must parse as numbers; the raw strings, not the parsed values, are
            // passed on below.
            if (!double.TryParse(this.txtValue.Text, out number) || !double.TryParse(this.txtValue2.Text, out number))
            {
                WeltaTro.DisplayMessageBox(GridResourceWrapper.ConditionValueError, MessageBoxType.OK);
                return;
            }

            // The Operator set by the caller decides whether cells between or outside the two
            // values are highlighted.
            this.WeltaTro.SetConditionConditionalFormat(this.WorkSheet, this.WorkSheet.Range[sheetRange], firstValue, secondValue, cellStyle, Operator);
            base.OnApplySettings();
        }

        #region Properties

        /// <summary>
        /// Gets or sets description
        /// </summary>
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Gets or sets operator
        /// </summary>
        public ExcelComparisonOperator Operator
        {
            get { return _operator; }
            set
            {
                _operator = value;
                OnPropertyChanged("Operator");
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Applies the settings when the apply button is clicked
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event arguments</param>
        private void Apply_Click(object sender, RoutedEventArgs e)
        {
            OnApplySettings();
        }

        /// <summary>
        /// Closes the page when the cancel button is clicked
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event arguments</param>
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Occurs when the property is changed within a field
        /// </summary>
        /// <param name="propertyName">Name of the property</param>
        private void OnPropertyChanged(string propertyName)
        {
            // Raised only when there are subscribers.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Occurs When the property is changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}

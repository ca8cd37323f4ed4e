/*
 * Dialog page that applies a dates-occurring conditional format to the active selection. When the
 * page loads, the period combo box is filled with every CFTimePeriods value and the first one is
 * selected. On Apply, the chosen period and the cell style shown in the style combo box are passed
 * to WeltaTro.SetDatesOccuringConditionalFormat for the expanded active range of WorkSheet. Cancel
 * closes the page without applying anything. Description and Operator are bindable properties that
 * raise PropertyChanged whenever they are set.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Commands;
using Syncfusion.XlsIO;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    public sealed partial class DateOccurringCondition : CommandPage, INotifyPropertyChanged
    {
        string _description;
        ExcelComparisonOperator _operator;

        public DateOccurringCondition(string commandName) : base(commandName)
        {
            this.InitializeComponent();

        }

        /// <summary>
        /// Apply goes through OnApplySettings, while Cancel only calls Close, so nothing reaches
        /// the worksheet.
        /// </summary>
        protected override void WireEvents()
        {
            Apply.Click += Apply_Click;
            Cancel.Click += Cancel_Click;
            base.WireEvents();
        }

        protected override void OnApplySettings()
        {
            // Today is the fallback when the period combo box or its shown item is null.
            CFTimePeriods cFTimePeriod = CFTimePeriods.Today;
            string style = comboCellStyle.SelectionBoxItem.ToString();
            if (dateoptioncombobox != null && dateoptioncombobox.SelectionBoxItem != null)
            {
                // The cast holds because OnPageLoaded sets the items source to the enum values
                // themselves.
                cFTimePeriod = (CFTimePeriods)dateoptioncombobox.SelectionBoxItem;
            }
            // GetExpandRange widens the active range, and the result is turned into an Excel-style
            // address string so that WorkSheet.Range can resolve it.
            string range = GridExcelHelper.ConvertGridRangeToExcelRange(GridExcelHelper.GetExpandRange(WeltaTro.ActiveGrid.SelectedRanges.ActiveRange, WeltaTro.ActiveGrid), WeltaTro.ActiveGrid);
            WeltaTro.SetDatesOccuringConditionalFormat(WorkSheet, WorkSheet.Range[range], style, cFTimePeriod);
            base.OnApplySettings();
        }

        protected override void OnPageLoaded()
        {
            // Enum.GetValues lists values in the order of their underlying numbers, so index 0
            // selects the lowest one.
            this.dateoptioncombobox.ItemsSource = Enum.GetValues(typeof(CFTimePeriods)).Cast<CFTimePeriods>();
            this.dateoptioncombobox.SelectedIndex = 0;
            this.dateoptioncombobox.Focus(FocusState.Programmatic);
            base.OnPageLoaded();
        }

        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                OnPropertyChanged("Description");
            }
        }

        public ExcelComparisonOperator Operator
        {
            get
            { return _operator; }
            set
            {
                _operator = value;
                OnPropertyChanged("Operator");
            }
        }

        private void Apply_Click(object sender, RoutedEventArgs e)
        {
            OnApplySettings();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}

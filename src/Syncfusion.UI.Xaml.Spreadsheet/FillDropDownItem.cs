/*
 * Shows the fill options offered after a fill-series drag and reports the user's choice to the
 * grid's FillSeriesController. A template button opens a popup list of radio buttons, and checking
 * one sends that button's Name to the controller and closes the list. OnApplyTemplate looks up the
 * template parts, stores the popup on the controller and wires events. It then shows or collapses
 * list items according to CanShowFillOption and CanShowFillDateTimeOption, which inspect
 * active-sheet cells for the controller's TempOriginalRange. When the controller's FillOptionPopup
 * closes, the list popup closes with it, and Dispose unhooks the template handlers and clears
 * Grid.
 */
#pragma warning disable
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Syncfusion.UI.Xaml.CellGrid;
using System;

 namespace Syncfusion.UI.Xaml.Spreadsheet
{
    
    /// <summary>
    /// Fill Dropdown button 
    /// </summary>
    public partial class FillDropDownItem : Control, IDisposable
    {
        /// <summary>
        /// Split button found as the "dropdownSplitter" template part; it is assigned in
        /// WireEvents, not in OnApplyTemplate, and its Click opens the option list.
        /// </summary>
        private Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraButton Ribbongallery;

        /// <summary>
        /// Each radio button below comes from the template part of the same name, or is null if the
        /// template lacks it. WireEvents and UnWireEvents skip null buttons.
        /// </summary>
        private RadioButton FillSeriesButton;

        private RadioButton CopySeriesButton;

        private RadioButton FillFormatOnlyButton;

        private RadioButton FillWithoutFormatButton;

        private RadioButton FillDaysButton;

        private RadioButton FillWeekdaysButton;
        
        private RadioButton FillMonthsButton;

        private RadioButton FillYearsButton;

         /// <summary>
         /// OnApplyTemplate and the handlers read Grid without a null check, so the grid-taking
         /// constructor must set it before the template is applied.
         /// </summary>
         internal SpreadsheetGrid Grid { get; set; }
         
         /// <summary>
         /// Initializes the new instance of Fill Dropdown button
         /// </summary>
        public FillDropDownItem()
        {
            // Makes the platform apply the default style, and so the template, registered for this
            // type.
            this.DefaultStyleKey = typeof(FillDropDownItem);
        }

        /// <summary>
        /// Initializes the new instance of Fill Dropdown button
        /// </summary>
        /// <param name="grid">SpreadsheetGrid</param>
        public FillDropDownItem(SpreadsheetGrid grid)
             : this()
         {
             this.Grid = grid;
             // Closing the controller's FillOptionPopup also closes the option list; this needs
             // Grid and its FillSeriesController to be non-null at construction.
             this.Grid.FillSeriesController.FillOptionPopup.Closed += FillOptionPopup_Closed;
        }

        private void FillOptionPopup_Closed(object sender, object e)
        {
            // The list popup is only assigned in OnApplyTemplate and is null if the template has
            // no "fillDropdownPopup" part, hence the guard.
            if(this.Grid.FillSeriesController != null && this.Grid.FillSeriesController.FillOptionListPopup != null)
            this.Grid.FillSeriesController.FillOptionListPopup.IsOpen = false;
        }

        private void Ribbongallery_Click(object sender,RoutedEventArgs e)
        {
            this.Grid.FillSeriesController.FillOptionListPopup.IsOpen = true;
        }

        /// <summary>
        /// The option string is the checked button's template name, e.g. "FillSeries" or
        /// "CopyCells", so renaming a template part changes what the controller receives.
        /// </summary>
        private void RadioButtonChecked(object sender,RoutedEventArgs e)
        {
            if(this.Grid.FillSeriesController != null)
            this.Grid.FillSeriesController.FillOptionChanged((sender as RadioButton).Name.ToString());
            this.Grid.FillSeriesController.FillOptionListPopup.IsOpen = false;
        }

        /// <summary>
        /// On Apply Template
        /// </summary>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            FillSeriesButton = GetTemplateChild("FillSeries") as RadioButton;
            CopySeriesButton = GetTemplateChild("CopyCells") as RadioButton;
            FillFormatOnlyButton = GetTemplateChild("FillFormattingOnly") as RadioButton;
            FillWithoutFormatButton = GetTemplateChild("FillWithoutFormatting") as RadioButton;
            FillDaysButton = GetTemplateChild("FillDays") as RadioButton;
            FillWeekdaysButton = GetTemplateChild("FillWeekDays") as RadioButton;
            FillMonthsButton = GetTemplateChild("FillMonths") as RadioButton;
            FillYearsButton = GetTemplateChild("FillYears") as RadioButton;
            // Storing the popup on the controller lets the controller and the closed handler reach
            // the same list instance.
            this.Grid.FillSeriesController.FillOptionListPopup = GetTemplateChild("fillDropdownPopup") as Popup;
            WireEvents();
            if(this.Grid.FillSeriesController.FillOptionListPopup != null)
            {
                // Items[1] is taken as the Fill Series entry, so this relies on the item order in
                // the template.
                var fIllSeriesfillOption = (this.Grid.FillSeriesController.FillOptionListPopup.Child as ListBox).Items[1];

                var range = this.Grid.FillSeriesController.TempOriginalRange;

                if (CanShowFillOption())
                {

                    (fIllSeriesfillOption as ListBoxItem).Visibility = Visibility.Visible;
                }
                else
                {
                    (fIllSeriesfillOption as ListBoxItem).Visibility = Visibility.Collapsed;
                }
                // The last four list items are treated as the date options, matching the four day,
                // weekday, month and year buttons. With eight items, the loop collapses indices 7
                // down to 4.
                if (!CanShowFillDateTimeOption())
                {
                    for (int i = (this.Grid.FillSeriesController.FillOptionListPopup.Child as ListBox).Items.Count - 1; i >= (this.Grid.FillSeriesController.FillOptionListPopup.Child as ListBox).Items.Count - 4; i--)
                    {
                        ((this.Grid.FillSeriesController.FillOptionListPopup.Child as ListBox).Items[i] as ListBoxItem).Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    // Sets the same four items visible, so both branches give them an explicit
                    // state.
                    for (int i = (this.Grid.FillSeriesController.FillOptionListPopup.Child as ListBox).Items.Count - 4; i < (this.Grid.FillSeriesController.FillOptionListPopup.Child as ListBox).Items.Count; i++)
                    {
                        ((this.Grid.FillSeriesController.FillOptionListPopup.Child as ListBox).Items[i] as ListBoxItem).Visibility = Visibility.Visible;
                    }
                }
            }
            // Setting IsChecked to true raises Checked. Because events were wired above, this
            // calls RadioButtonChecked, which reports "FillSeries" to the controller and closes
            // the list.
            if(this.Grid.FillSeriesController.fillOption=="FillSeries" && FillSeriesButton !=null)
            {
                CopySeriesButton.IsChecked = false;
                FillSeriesButton.IsChecked = true;
            }
            
        }


        /// <summary>
        /// Returns true only if every examined cell holds a date-time. For a whole-column range it
        /// scans column Left from the row after Top up to RowCount - 1, and for a whole-row range
        /// it scans row Top from the column after Left. Otherwise it checks every cell in
        /// Top..Bottom by Left..Right. For example, rows 2–3 in column 1 checks cells (2,1) and
        /// (3,1).
        /// </summary>
        internal bool CanShowFillDateTimeOption()
        {
           
            var range = this.Grid.FillSeriesController.TempOriginalRange;
            var worksheet = this.Grid.Spreadsheet.Workbook.ActiveSheet;
            if (range.IsCols)
            {
                for (int i = range.Top + 1; i < this.Grid.RowCount; i++)
                {
                    if (worksheet[i, range.Left].HasDateTime == false)
                    {
                        return false;
                    }
                }
                return true;
            }
            else if(range.IsRows)
            {
                for (int i = range.Left + 1; i < this.Grid.ColumnCount; i++)
                {
                    if (worksheet[range.Top, i].HasDateTime == false)
                    {
                        return false;
                    }
                    
                }
                return true;
            }
            else
            {
                for (int i = range.Top; i <= range.Bottom; i++)
                {
                    for (int j = range.Left; j <= range.Right; j++)
                    {

                        if (worksheet[i, j].HasDateTime == false)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
        }
        
        /// <summary>
        /// Check whether the Fill Option can be shown
        /// </summary>
        /// <returns>bool value whether the Fill Option can be shown</returns>
        internal bool CanShowFillOption()
        {
            // HasNumber and HasFormula are read from the whole converted range, not from the
            // current cell. So if the loop runs at all, the first iteration returns true when the
            // range has a number and false when it has a formula.
            var range = this.Grid.FillSeriesController.TempOriginalRange;

            var worksheet = this.Grid.Spreadsheet.Workbook.ActiveSheet;
            // Converts the grid range into an Excel address so XlsIO range-level properties can be
            // queried.
            var gridRange = worksheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(range, this.Grid)];

            // If the loop never runs, for example when Top + 1 is not below RowCount, the method
            // falls through to false even for numeric content.
            if (range.IsCols)
            {
                int i = range.Top + 1;
                for (; i < this.Grid.RowCount; i++)
                {
                    string cellValue = worksheet[i, range.Left].Value;
                    if (gridRange.HasNumber)
                        return true;
                    else if (gridRange.HasFormula)
                        return false;
                    else if (!string.IsNullOrEmpty(cellValue))
                    {
                        // The non-empty check above makes Length - 1 a valid index. Text that
                        // starts or ends with a digit, such as "Item1" or "3rd", counts as
                        // fillable.
                        if (Char.IsDigit(cellValue[cellValue.Length - 1])
                       || Char.IsDigit(cellValue.First()))
                            return true;
                    }
                }
            }
            else if (range.IsRows)
            {
                int i = range.Left + 1;
                for (; i < this.Grid.ColumnCount; i++)
                {
                    string cellValue = worksheet[range.Top, i].Value;
                    if (gridRange.HasNumber)
                        return true;
                    else if (gridRange.HasFormula)
                        return false;
                    else if (!string.IsNullOrEmpty(cellValue))
                    {
                        if (Char.IsDigit(cellValue[cellValue.Length - 1])
                        || Char.IsDigit(cellValue.First()))
                            return true;
                    }
                }
            }
            else
            {
                for (int i = range.Top; i <= range.Bottom; i++)
                {
                    for (int j = range.Left; j <= range.Right; j++)
                    {
                        string cellValue = worksheet[i, j].Value;
                        if (gridRange.HasNumber)
                            return true;
                        else if (gridRange.HasFormula)
                            return false;
                        else if (!gridRange.HasNumber && !string.IsNullOrEmpty(cellValue))
                        {
                            if (Char.IsDigit(cellValue[cellValue.Length - 1])
                            || Char.IsDigit(cellValue.First()))
                                return true;
                        }
                    }
                }
            }       
            // Reached when no examined cell starts or ends with a digit, including when every cell
            // is empty.
            return false;
        }
        /// <summary>
        /// Wires events with respect to Fill DropDown button
        /// </summary>
        private void WireEvents()
        {
            // Click is subscribed without a null check, so the template must contain a
            // "dropdownSplitter" part of this button type.
            Ribbongallery = GetTemplateChild("dropdownSplitter") as Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraButton;
            Ribbongallery.Click += Ribbongallery_Click;
            if(FillSeriesButton !=null)
                FillSeriesButton.Checked += RadioButtonChecked;
            if(CopySeriesButton != null)
                CopySeriesButton.Checked += RadioButtonChecked;
            if(FillFormatOnlyButton != null)
                FillFormatOnlyButton.Checked += RadioButtonChecked;
            if(FillWithoutFormatButton != null)
                FillWithoutFormatButton.Checked += RadioButtonChecked;
            if(FillDaysButton != null)
                FillDaysButton.Checked += RadioButtonChecked;
            if(FillWeekdaysButton != null)
                FillWeekdaysButton.Checked += RadioButtonChecked;
            if(FillMonthsButton != null)
                FillMonthsButton.Checked += RadioButtonChecked;
            if(FillYearsButton != null)
                FillYearsButton.Checked += RadioButtonChecked;
        }

        /// <summary>
        /// Unwires the events wired by <see cref="WireEvents"/>.
        /// </summary>
        private void UnWireEvents()
        {
            // Each check allows unwiring before the template has been applied, when the fields are
            // still null.
            if (Ribbongallery != null)
                Ribbongallery.Click -= Ribbongallery_Click;
            if (FillSeriesButton != null)
                FillSeriesButton.Checked -= RadioButtonChecked;
            if (CopySeriesButton != null)
                CopySeriesButton.Checked -= RadioButtonChecked;
            if (FillFormatOnlyButton != null)
                FillFormatOnlyButton.Checked -= RadioButtonChecked;
            if (FillWithoutFormatButton != null)
                FillWithoutFormatButton.Checked -= RadioButtonChecked;
            if (FillDaysButton != null)
                FillDaysButton.Checked -= RadioButtonChecked;
            if (FillWeekdaysButton != null)
                FillWeekdaysButton.Checked -= RadioButtonChecked;
            if (FillMonthsButton != null)
                FillMonthsButton.Checked -= RadioButtonChecked;
            if (FillYearsButton != null)
                FillYearsButton.Checked -= RadioButtonChecked;
        }
        public void Dispose()
        {
            // Suppressing finalization is possible because cleanup happens only on this explicit
            // path.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // With disposing false there is nothing to release, because the only resources are
            // event subscriptions and the grid reference.
            if (!disposing)
                return;

            UnWireEvents();
            // Clearing Grid releases the spreadsheet grid reference that the unwired handlers
            // depended on.
            Grid = null;
        }
    }
}

/*
 * Builds a table from a worksheet range that is typed into a text box or handed in through Value,
 * applies the chosen built-in style, and selects the new table on the active grid. WireEvents
 * hooks up the buttons and the key handler, and OnPageLoaded moves focus to the text box.
 * OnApplySettings re-reads the typed range only after a key press, and then checks the range. It
 * clears merged cells, records an undo entry and creates the table under a name from
 * GetUniqueTableName. Bad input ends in a message box.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Page to format as table in spreadsheet
    /// </summary>
    public sealed partial class FormatAsTablePage : CommandPage, INotifyPropertyChanged
    {
        // Private fields
        string text;
        /// <summary>
        /// Target range, read by OnApplySettings both through Value and directly through this
        /// field.
        /// </summary>
        IRange value;
        TableBuiltInStyles tableStyle;
        bool isRangeSingleCell;
        bool isIntersectCell;
        /// <summary>
        /// Boolean for find whether value changed or not
        /// </summary>
        private bool isValueChanged;

        /// <summary>
        /// Property Changed event handler
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// FormatAsTablePage constructor
        /// </summary>
        /// <param name="commandName">Command name</param>
        public FormatAsTablePage(string commandName)
            : base(commandName)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets the value of Text
        /// </summary>
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                this.text = value;
                OnPropertyChanged("Text");
            }
        }
        /// <summary>
        /// Gets the value of value
        /// </summary>
        public IRange Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
                OnPropertyChanged("Value");
            }
        }
        /// <summary>
        /// Gets the value of TableStyle
        /// </summary>
        public TableBuiltInStyles TableStyle
        {
            get
            {
                return tableStyle;
            }
            set
            {
                this.tableStyle = value;
                OnPropertyChanged("TableStyle");
            }
        }
        /// <summary>
        /// Gets the value of IsRangeSingleCell
        /// </summary>
        public bool IsRangeSingleCell
        {
            get
            {
                return isRangeSingleCell;
            }
            set
            {
                this.isRangeSingleCell = value;
                OnPropertyChanged("IsRangeSingleCell");
            }
        }

        /// <summary>
        /// Gets the value of IsIntersectCell
        /// </summary>
        public bool IsIntersectCell
        {
            get
            {
                return isIntersectCell;
            }
            set
            {
                this.isIntersectCell = value;
                OnPropertyChanged("IsIntersectCell");
            }
        }
        /// <summary>
        /// Add the page events
        /// </summary>
        protected override void WireEvents()
        {
            this.Apply.Click += Apply_Click;
            this.Cancel.Click += Cancel_Click;
            // Any key press flags the typed address for re-parsing on Apply.
            this.FormatAsTableTxt.KeyDown += FormatAsTable_KeyDown;            
            base.WireEvents();
        }

        /// <summary>
        /// Page loaded
        /// </summary>
        protected override void OnPageLoaded()
        {
            this.FormatAsTableTxt.Focus(FocusState.Programmatic);
            base.OnPageLoaded();
        }

        private void FormatAsTable_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            // Without this flag, Apply keeps the range already held in Value and ignores the text
            // box.
            isValueChanged = true;          
        }

        /// <summary>
        /// Apply settings
        /// </summary>
        protected async override void OnApplySettings()
        {
            if (isValueChanged)
            {
                bool isInvalid=false;
                try
                {
                    // Removes absolute markers and a leading equals sign, so "=$A$1:$C$5" becomes
                    // "A1:C5".
                    string value = this.FormatAsTableTxt.Text.Replace("$", "").Replace("=", "");
                    if (value.Contains(":"))
                    {
                        this.Value = this.WeltaTro.Workbook.ActiveSheet.Range[value];
                    }
                    else
                    {
                        // Splits a single cell address where a letter meets a digit, so "B3" gives
                        // "B" and "3". An address without digits has no second part, and the index
                        // below throws, which counts as an invalid range.
                        var row = (Regex.Split(value, @"(?<=\p{L})(?=\p{N})"));                      
                        var rowNO = Convert.ToInt32(row[1]) + 1;
                        // Widens one cell to two rows in the same column, so "B3" becomes the
                        // range "B3:B4".
                        this.Value = this.WeltaTro.Workbook.ActiveSheet.Range[value + ":" + row[0] + rowNO];
                    }
                }
                catch
                {
                    isInvalid = true;
                }
                if (isInvalid)
                {
                    // Stops here without calling the base apply, so the page stays open for
                    // another try.
                    await this.WeltaTro.DisplayMessageBox(GridResourceWrapper.ValidationMessage_TableFormatInvalidRange,MessageBoxType.OK);
                    return;
                }
            }
            // Accepts a multi-cell address or a single-cell flag, and only when the intersect flag
            // is false. Anything else gets the invalid-formula message.
            if ((Value.AddressLocal.Contains(":") && !(isIntersectCell)) || (IsRangeSingleCell && !(isIntersectCell)))
            {
                bool isIntersectedWithTable = false;
                try
                {
                    GridRangeInfo gridRange = GridExcelHelper.ConvertExcelRangeToGridRange(value);
                    SpreadsheetGrid grid = this.WeltaTro.ActiveGrid;
                    // A null IsChecked converts to false, so the header row is treated as absent.
                    if (!Convert.ToBoolean(this.MyTableHasHeaderCheck.IsChecked))
                    {
                        // Without a header, the values in the top row of the range are cleared
                        // across every column from Left to Right.
                        for (int columnIndex = gridRange.Left; columnIndex <= gridRange.Right; columnIndex++)
                        {
                            this.WeltaTro.ActiveGrid.Worksheet[gridRange.Top, columnIndex].Value = null;
                        }
                    }

                    // Merged cells inside the range are removed before the table is created over
                    // them.
                    if (grid.CoveredCells.Ranges.AnyRangeIntersects(gridRange))
                    {
                        grid.CoveredCells.Clear(gridRange);
                    }

                    IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
                    string excelRange = GridExcelHelper.ConvertGridRangeToExcelRange(gridRange, this.WeltaTro.ActiveGrid);
                    IRange addedRange = sheet[excelRange];
                    // The undo entry is pushed before the table exists. If Create then throws, the
                    // entry stays on the history stack.
                    if (this.WeltaTro.HistoryManager.Enabled)
                    {
                        HistoryFormatTableCommand historyTable = new HistoryFormatTableCommand(this.WeltaTro,addedRange , true, this.TableStyle, true);
                        this.WeltaTro.HistoryManager.Push(historyTable);
                    }
                    // The name starts from the count of tables on the sheet and moves on to the
                    // first one not already used in the workbook. An exception thrown here, or in
                    // any step above, is caught and shown as an invalid-range message.
                    IListObject obj = sheet.ListObjects.Create(GetUniqueTableName(sheet), Value);
                    obj.BuiltInTableStyle = this.TableStyle;
                    // Replaces the current selection with the table's grid range and redraws those
                    // cells.
                    grid.SelectionController.ClearSelection();
                    grid.SelectionController.AddSelection(gridRange);
                    grid.InvalidateCell(gridRange, true);

                }
                catch (Exception)
                {                             
                    // Any failure in the block, not only an overlap with an existing table, ends
                    // up in this message.
                    isIntersectedWithTable = true;
                }
                if (isIntersectedWithTable)
                {
                    // This message box is not awaited, so the base apply below runs at once.
                    this.WeltaTro.DisplayMessageBox(GridResourceWrapper.ValidationMessage_TableFormatInvalidRange, MessageBoxType.OK);
                }
            }
            else
            {
                this.WeltaTro.DisplayMessageBox(GridResourceWrapper.ValidationMessage_TableFormatInvalidFormula,MessageBoxType.OK);
            }
            // Runs after success and after either error message, but not after the early return
            // for an unparsable address.
            base.OnApplySettings();
        }

        string GetUniqueTableName(IWorksheet sheet)
        {
            // Example: a sheet with two tables tries "Table3" first. If another sheet already has
            // a "Table3", it moves on to "Table4".
            int index = sheet.ListObjects.Count + 1;
            while (true)
            {
                string name = "Table" + index;
                bool isUsed = false;
                // Checks every worksheet in the workbook, because table names must be unique
                // across it, not just within one sheet.
                foreach (IWorksheet worksheet in sheet.Workbook.Worksheets)
                {
                    if (worksheet.ListObjects[name] != null)
                        isUsed = true;
                }
                if (!isUsed)
                    return name;
                index++;
            }
        }

        void Apply_Click(object sender, RoutedEventArgs e)
        {
            // Apply and OnApplySettings share one path, whether started by the button or
            // elsewhere.
            OnApplySettings();
        }
        void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        void OnPropertyChanged(string propertyName)
        {
            // The null check skips raising the event when nothing is subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

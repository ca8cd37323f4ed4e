/*
 * Lets the user define a named range or edit an existing one. On load it fills the scope list with
 * "Workbook" and each unprotected sheet, and builds a refers-to address from the active grid's
 * selected ranges. In edit mode, the values given through NamedRangeText, RangeAddress and Scope
 * replace the built ones. On apply it validates the name and address, adds or edits the name
 * through WeltaTro, and then refreshes formulas and the name box. Closing reopens the owning
 * NameManagerPage when one is set.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    public sealed partial class NewNameRange : CommandPage, System.ComponentModel.INotifyPropertyChanged
    {
        #region Property

        /// <summary>
        /// Scope choices, rebuilt on each load, with "Workbook" always first.
        /// </summary>
        private ObservableCollection<string> Sheetname { get; set; }

        /// <summary>
        /// When set, Close shows this dialog again before closing this page.
        /// </summary>
        internal NameManagerPage? NameManagerPage { get; set; }

        string text;
        public string RefersTO
        {
            get { return text; }
            set
            {
                text = value;
                OnPropertyChanged("RefersTO");
            }
        }
        string _combobox_selecteditem;
        /// <summary>
        /// Set only from ScopeList_SelectionChanged. OnApplySettings treats null as invalid input.
        /// </summary>
        public string ComboBox_SelectedItem
        {
            get { return _combobox_selecteditem; }
            set
            {
                _combobox_selecteditem = value;

            }
        }

        string _namedtext;
        /// <summary>
        /// The existing name being edited. In edit mode it fills the text box and is used to look
        /// up the IName to change.
        /// </summary>
        public string NamedRangeText
        {
            get { return _namedtext; }
            set
            {
                _namedtext = value;
                OnPropertyChanged("NamedRangeText");
            }
        }

        string _rangetext;
        /// <summary>
        /// Refers-to address used in edit mode in place of the address built from the selection.
        /// </summary>
        public string RangeAddress
        {
            get { return _rangetext; }
            set
            {
                _rangetext = value;
                OnPropertyChanged("RangeAddress");
            }
        }
        string _scope;
        public string? Scope
        {
            get { return _scope; }
            set
            {
                _scope = value;
                OnPropertyChanged("Scope");
            }
        }
        bool isEditName = false;
        /// <summary>
        /// Chooses between the edit and add paths in both OnPageLoaded and OnApplySettings.
        /// </summary>
        public bool IsEditName
        {
            get { return isEditName; }
            set
            {
                isEditName = value;
                OnPropertyChanged("IsEditName");
            }
        }
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Occurs when [PropertyChanged].
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;
        #endregion Property

        #region Constructor
        public NewNameRange(string commandName)
            : base(commandName)
        {
            InitializeComponent();
        }
        protected override void WireEvents()
        {
            this.Apply.Click += Apply_Click;
            this.Cancel.Click += Cancel_Click;
            this.ScopeList.SelectionChanged += ScopeList_SelectionChanged;
            base.WireEvents();
        }
        #endregion

        protected override void OnClosing()
        {
            base.OnClosing();
        }
        public override void Close()
        {
            // Reopens the name manager before this page's own close logic runs.
            if (this.NameManagerPage != null)
            {
                this.NameManagerPage.ShowDialog();
            }
            base.Close();
        }
        /// <summary>
        /// Returns true only if every character is a letter, so "Sales" passes while "Q1" or
        /// "my_name" fails. An empty string also returns true, but OnApplySettings rejects empty
        /// text separately.
        /// </summary>
        private bool IsValidString(string validatingString)
        {
            foreach (var c in validatingString)
            {
                if (!char.IsLetter(c))
                {
                    return false;
                }
            }
            return true;
        }


        #region Methods
        protected override async void OnApplySettings()
        {
            this.RefersTO = this.AddressText.Text;
            // IsMatch searches anywhere in the text, so "Sheet1!$B$2:$C$5" passes because its
            // first cell matches the pattern of sheet, "!$", letters, "$" and digits 1-9.
            var regex1 = new Regex("[^<]+?\\!\\$[a-zA-Z]+\\$[1-9]+");
            if (!string.IsNullOrEmpty(this.DisplayTextBox.Text) && this.ComboBox_SelectedItem != null
                && regex1.IsMatch(this.RefersTO) && (IsValidString(this.DisplayTextBox.Text)))
            {
                IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
                // The name is upper-cased before the duplicate check and the add, so "sales" is
                // stored as "SALES".
                string text = this.DisplayTextBox.Text.ToUpper();
                SpreadsheetGrid activegrid = this.WeltaTro.ActiveGrid;
                string scope = this.ComboBox_SelectedItem;
                bool hasError = false;
                try
                {
                    if (this.IsEditName)
                    {
                        // Looks up the original name by NamedRangeText. If no name matches, null
                        // is passed on as is.
                        var name = sheet.Workbook.Names.Cast<IName>().FirstOrDefault(i => i.Name.Equals(this.NamedRangeText));
                        this.WeltaTro.EditNamedRange(text, this.RefersTO, name);
                    }
                    else if (!sheet.Workbook.Names.Contains(text))
                    {
                        this.WeltaTro.AddNamedRange(text, this.RefersTO, scope);
                    }
                    else
                    {
                        // This call is not awaited, so the refresh and base.OnApplySettings run
                        // while the duplicate-name message is still showing.
                        this.DisplayMessageBox();
                    }
                    // Runs after the add, edit and duplicate branches alike.
                    FormulaHelper.OnInsertingNameRange(this.WeltaTro);
                    this.WeltaTro.FormulaBar.UpdateNameBox();
                }
                catch (Exception)
                {
                    // An exception from the add, the edit or the refresh sets the flag. The
                    // message is shown after the try block.
                    hasError = true;
                }
                if (hasError)
                {
                    await this.WeltaTro.DisplayMessageBox(GridResourceWrapper.FormulaError, MessageBoxType.OK);
                    // After an error in edit mode, the upper-cased name is removed from the
                    // workbook or from the sheet named by scope, and the method then reaches
                    // base.OnApplySettings. In add mode it returns early and skips it.
                    if (this.IsEditName)
                    {
                        if (scope == "Workbook")
                        {
                            this.WeltaTro.Workbook.Names.Remove(this.DisplayTextBox.Text.ToUpper());
                        }
                        else
                        {
                            this.WeltaTro.Workbook.Worksheets[scope].Names.Remove(this.DisplayTextBox.Text.ToUpper());
                        }
                    }
                    else
                    {
                        return;
                    }
                  
                }
                scope = null;
                base.OnApplySettings();
            }
            else
            {
                // Invalid input still reaches base.OnApplySettings once the message is dismissed.
                await this.WeltaTro.DisplayMessageBox(GridResourceWrapper.Validation_Edit_NameRanges, MessageBoxType.OK);
                base.OnApplySettings();
            }
        }

        protected override void OnPageLoaded()
        {
            this.DisplayTextBox.Focus(FocusState.Keyboard);
            // Starting at 1 places sheets after "Workbook", in GridCollection order.
            int i = 1;
            Sheetname = new ObservableCollection<string>();
            Sheetname.Add("Workbook");
            foreach (SpreadsheetGrid grid in this.WeltaTro.GridCollection.Values)
            {
                // Password-protected sheets are not offered as scopes.
                if (!this.WeltaTro.Workbook.Worksheets[grid.SheetName].IsPasswordProtected)
                {
                    Sheetname.Insert(i, grid.SheetName);
                    i++;
                }
            }
            this.ScopeList.ItemsSource = Sheetname;
            // Appends to the current value, where a null start concatenates as empty. For example,
            // selections A1 and B2:C3 on Sheet1 become "Sheet1!$A$1,Sheet1!$B$2:$C$3,".
            foreach (GridRangeInfo range in this.WeltaTro.ActiveGrid.SelectedRanges)
            {
                RefersTO += RangeToAddress(range);
                RefersTO += ",";
            }
            // Drops the trailing comma. This needs at least one selected range, because with none
            // LastIndexOf gives -1 and Remove throws.
            RefersTO = RefersTO.Remove(RefersTO.LastIndexOf(','));

            if (this.IsEditName)
            {
                this.DisplayTextBox.Text = this.NamedRangeText;
                // In edit mode the stored address replaces the one built from the selection.
                this.RefersTO = this.RangeAddress;
                if (this.Scope != null)
                {
                    this.ScopeList.SelectedValue = this.Scope;
                }
                // The scope of an existing name cannot be changed here.
                this.ScopeList.IsEnabled = false;
            }
            else
            {
                this.DisplayTextBox.Text = string.Empty;
                this.ScopeList.IsEnabled = true;
            }
            if (this.ScopeList.SelectedIndex < 0)
            {
                // Defaults to "Workbook". Changing the selection raises SelectionChanged, which
                // fills ComboBox_SelectedItem.
                this.ScopeList.SelectedIndex = 0;
            }
            base.OnPageLoaded();
        }

        #endregion

        #region Events

        private void Apply_Click(object sender, RoutedEventArgs e)
        {
            this.OnApplySettings();
        }

        /// <summary>
        /// Clears the name box only after the user dismisses the message.
        /// </summary>
        private async void DisplayMessageBox()
        {
            await this.WeltaTro.DisplayMessageBox(GridResourceWrapper.NameAlreadyExist, MessageBoxType.OK);
            this.DisplayTextBox.Text = string.Empty;
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void ScopeList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.ScopeList != null && this.ScopeList.SelectedValue != null)
            {
                // Keeps ComboBox_SelectedItem in step with the list, including programmatic
                // selections made during load.
                this.ComboBox_SelectedItem = this.ScopeList.SelectedValue.ToString();
            }
        }
        //Convert range to address string without '=' 
        private string RangeToAddress(GridRangeInfo range)
        {
            string cellRef;
            // Uses the active grid's sheet name, so the address always refers to the sheet being
            // shown.
            SpreadsheetGrid grid = this.WeltaTro.ActiveGrid;
            //Expand range to accommodate merged cells
            range = GridExcelHelper.GetExpandRange(range, grid);
            // Top Left Corner
            if (range.Left == range.Right && range.Top == range.Bottom)
            {
                // A single cell gives "Sheet1!$A$1", while a block gives "Sheet1!$A$1:$C$3". The
                // first "$" of each cell is added here, not by GetCellRef.
                cellRef = grid.SheetName + "!$" + GetCellRef(range.Left, range.Top);
            }
            else
            {
                cellRef = grid.SheetName + "!$" + GetCellRef(range.Left, range.Top) + ":$" + GetCellRef(range.Right, range.Bottom);
            }
            return cellRef;
        }

        //Gets cell reference string based on index
        private string GetCellRef(int col, int row)
        {
            // Joins the column label, "$" and the row number, giving the part after the leading
            // "$" such as "A$1".
            return GridRangeInfo.GetAlphaLabel(col) + "$" + row;
        }




        #endregion
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// How an edit control completes what the user types.
    /// </summary>
    public enum AutoCompleteModes
    {
        /// <summary>No completion.</summary>
        Disabled = 0,
        /// <summary>The best match is appended to the text.</summary>
        AutoAppend = 1,
        /// <summary>The matches are listed in a drop-down.</summary>
        AutoSuggest = 2,
        /// <summary>Matches are listed and the best one appended.</summary>
        AutoSuggestAppend = 3,
        /// <summary>The same as <see cref="AutoSuggestAppend"/>.</summary>
        Both = 3,
        /// <summary>The items containing the text are listed.</summary>
        MultiSuggest = 4,
        /// <summary>As <see cref="MultiSuggest"/>, and the selection is taken when the control is left.</summary>
        MultiSuggestExtended = 5
    }

    /// <summary>
    /// How typed text is matched against the items.
    /// </summary>
    public enum DataMatchMode
    {
        /// <summary>As text.</summary>
        String
    }

    /// <summary>
    /// A column of the drop-down list.
    /// </summary>
    public class AutoCompleteDataColumnInfo
    {
        public AutoCompleteDataColumnInfo()
            : this(string.Empty, AutoComplete.MinColumnWidth)
        {
        }

        public AutoCompleteDataColumnInfo(string columnName, int minColumnWidth)
        {
            ColumnName = columnName;
            ColumnHeaderText = columnName;
            MinColumnWidth = minColumnWidth;
        }

        /// <summary>Gets or sets the name of the data column.</summary>
        public string ColumnName { get; set; }

        /// <summary>Gets or sets the text of the column's header.</summary>
        public string ColumnHeaderText { get; set; }

        /// <summary>Gets or sets the width the column takes at least.</summary>
        public int MinColumnWidth { get; set; }

        /// <summary>Gets or sets whether typed text is matched against this column.</summary>
        public bool MatchingColumn { get; set; }
    }

    /// <summary>
    /// The columns of the drop-down list; an index past the end gives null.
    /// </summary>
    public class AutoCompleteDataColumnInfoCollection : CollectionBase
    {
        public AutoCompleteDataColumnInfo this[int index]
        {
            get { return index >= 0 && index < Count ? (AutoCompleteDataColumnInfo)List[index] : null; }
        }

        public int Add(AutoCompleteDataColumnInfo column)
        {
            return List.Add(column);
        }
    }

    /// <summary>
    /// An item of the list: its column values and the column the text is matched against.
    /// </summary>
    public class AutoCompleteItem
    {
        public AutoCompleteItem(string[] itemArray, int matchColumnIndex)
        {
            ItemArray = itemArray ?? new string[0];
            MatchColumnIndex = matchColumnIndex;
        }

        public string[] ItemArray { get; private set; }

        public int MatchColumnIndex { get; private set; }

        /// <summary>Gets the value of the match column.</summary>
        public string MatchText
        {
            get { return MatchColumnIndex >= 0 && MatchColumnIndex < ItemArray.Length ? ItemArray[MatchColumnIndex] : string.Empty; }
        }
    }

    /// <summary>
    /// Lets a handler change the text matched and where the drop-down shows, or cancel it.
    /// </summary>
    public class AutoCompleteCustomizeEventArgs : EventArgs
    {
        public AutoCompleteCustomizeEventArgs(string text, Point location, Control control)
        {
            TextForAutoCompletion = text;
            AutoSuggestLocation = location;
            Control = control;
        }

        public Control Control { get; private set; }

        public string TextForAutoCompletion { get; set; }

        public Point AutoSuggestLocation { get; set; }

        /// <summary>Gets or sets whether the handler's values are taken.</summary>
        public bool Handled { get; set; }

        /// <summary>Gets or sets whether completion stops (with <see cref="Handled"/>).</summary>
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// Data of an item the user chose or moved onto.
    /// </summary>
    public class AutoCompleteItemEventArgs : EventArgs
    {
        public AutoCompleteItemEventArgs(string[] itemArray, int matchColumnIndex, string selectedValue)
        {
            ItemArray = itemArray;
            MatchColumnIndex = matchColumnIndex;
            SelectedValue = selectedValue;
        }

        public string[] ItemArray { get; private set; }

        public int MatchColumnIndex { get; private set; }

        /// <summary>Gets or sets the text the edit control takes, when <see cref="Handled"/>.</summary>
        public string SelectedValue { get; set; }

        public bool Handled { get; set; }
    }

    public delegate void AutoCompleteItemEventHandler(object sender, AutoCompleteItemEventArgs e);

    public delegate void AutoCompleteCustomizeEventHandler(object sender, AutoCompleteCustomizeEventArgs e);

    /// <summary>
    /// Completes what the user types in the edit controls it is set on (text boxes and combo
    /// boxes): it follows the control that has the focus, matches its text as it changes and
    /// lists the matches in a drop-down below it, which the keys and mouse choose from. A
    /// subclass supplies the matches and fills the list.
    /// </summary>
    [ProvideProperty("AutoComplete", typeof(Control))]
    public abstract class AutoComplete : Component, IExtenderProvider, ISupportInitialize
    {
        #region Fields

        /// <summary>The width a column takes at least, unless its column info says otherwise.</summary>
        public const int MinColumnWidth = 100;

        protected static int minColumnWidth = MinColumnWidth;

        private readonly Dictionary<Control, AutoCompleteModes> modes = new Dictionary<Control, AutoCompleteModes>();
        private readonly AutoCompleteDataColumnInfoCollection columns = new AutoCompleteDataColumnInfoCollection();
        private Control activeFocusControl;
        private AutoCompleteItem selectedItem;

        protected ListViewAdv dropDownListView;
        protected SizablePopupControlContainer dropDownContainer;
        protected AutoCompleteModes completeMode = AutoCompleteModes.Disabled;
        protected string displayColumnName = string.Empty;
        protected int controlSetIndex = -1;
        protected int selectedIndex = -1;
        protected ListViewItem currentSelectItem;
        protected int indexToEnsureVisible = -1;
        protected bool bProcessingAutoComplete;
        protected string currentTextBeingMatched = string.Empty;
        protected int comboUpDownState;
        protected bool internalOverrideIgnoreCompletion;
        protected DataTable tableData = new DataTable();
        protected bool showColumnHeaderValue = true;
        protected string selectedValue = string.Empty;
        protected bool controlsInitialized;
        protected RightToLeft targetRightToLeft = RightToLeft.No;

        #endregion

        #region Constructor

        protected AutoComplete()
        {
            PreferredWidth = -1;
            PreferredHeight = 150;
            SetMatchedTextAsControlText = true;
            MatchMode = DataMatchMode.String;
        }

        #endregion

        #region Events

        /// <summary>Occurs when the user chose an item; a handler may give the text to set.</summary>
        public event AutoCompleteItemEventHandler AutoCompleteItemSelected;

        /// <summary>Occurs when the user moves onto an item of the list.</summary>
        public event AutoCompleteItemEventHandler AutoCompleteItemBrowsed;

        /// <summary>Occurs before the list is filled for the text typed.</summary>
        public event AutoCompleteCustomizeEventHandler AutoCompleteCustomize;

        /// <summary>Occurs when an item was chosen; the handler fills in its values.</summary>
        public event AutocompleteItemSelectedEventHandler ItemSelected;

        /// <summary>Occurs when the control completed leaves (or takes) the focus.</summary>
        public event EventHandler TargetChanging;

        public event EventHandler DropDownDisplayed;

        public event PopupClosedEventHandler DropDownClosed;

        #endregion

        #region Properties

        /// <summary>Gets the columns of the drop-down list.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AutoCompleteDataColumnInfoCollection Columns
        {
            get { return columns; }
        }

        /// <summary>Gets or sets the edit control being completed (the one with the focus).</summary>
        [Browsable(false)]
        public Control ActiveFocusControl
        {
            get { return activeFocusControl; }
            set { activeFocusControl = value; }
        }

        /// <summary>Gets or sets the list's width; -1 for the width of the columns or the control.</summary>
        [DefaultValue(-1)]
        public int PreferredWidth { get; set; }

        /// <summary>Gets or sets the height the list takes at most.</summary>
        [DefaultValue(150)]
        public int PreferredHeight { get; set; }

        /// <summary>Gets or sets the images of the list's items.</summary>
        [DefaultValue(null)]
        public ImageList ImageList { get; set; }

        /// <summary>Gets or sets whether the size the user gave the drop-down is kept.</summary>
        [DefaultValue(false)]
        public bool AutoPersistentDropDownSize { get; set; }

        /// <summary>Gets or sets whether the list shows its column headers.</summary>
        [DefaultValue(true)]
        public bool ShowColumnHeader
        {
            get { return showColumnHeaderValue; }
            set { showColumnHeaderValue = value; }
        }

        /// <summary>Gets the drop-down.</summary>
        [Browsable(false)]
        public PopupControlContainer AutoCompletePopup
        {
            get { return dropDownContainer; }
        }

        /// <summary>Gets or sets whether leaving the control takes the item selected in the list.</summary>
        [DefaultValue(true)]
        public bool SetMatchedTextAsControlText { get; set; }

        /// <summary>Gets or sets whether matching minds the case of letters.</summary>
        [DefaultValue(false)]
        public bool CaseSensitive { get; set; }

        [DefaultValue(DataMatchMode.String)]
        public DataMatchMode MatchMode { get; set; }

        /// <summary>Gets or sets the column typed text is matched against.</summary>
        [DefaultValue("")]
        public string MatchColumnName { get; set; }

        /// <summary>Gets or sets the column whose value the control takes.</summary>
        [DefaultValue("")]
        public string DisplayColumnName
        {
            get { return displayColumnName; }
            set { displayColumnName = value ?? string.Empty; }
        }

        /// <summary>Gets the right-to-left setting of the control completed.</summary>
        [Browsable(false)]
        public RightToLeft TargetRightToLeft
        {
            get { return targetRightToLeft; }
        }

        /// <summary>Gets the item chosen last.</summary>
        [Browsable(false)]
        public AutoCompleteItem SelectedItem
        {
            get { return selectedItem; }
        }

        /// <summary>Gets the text the control took last.</summary>
        [Browsable(false)]
        public string SelectedValue
        {
            get { return selectedValue; }
        }

        #endregion

        #region Extender

        public bool CanExtend(object extendee)
        {
            return extendee is TextBoxBase || extendee is ComboBox;
        }

        /// <summary>Gets how the control is completed.</summary>
        [DefaultValue(AutoCompleteModes.Disabled)]
        public AutoCompleteModes GetAutoComplete(Control control)
        {
            AutoCompleteModes mode;
            return control != null && modes.TryGetValue(control, out mode) ? mode : AutoCompleteModes.Disabled;
        }

        /// <summary>Gets how the control being completed is completed.</summary>
        public AutoCompleteModes GetAutoComplete()
        {
            return GetAutoComplete(ActiveFocusControl);
        }

        /// <summary>Sets how the control is completed; Disabled lets it go.</summary>
        public void SetAutoComplete(Control control, AutoCompleteModes mode)
        {
            if (control == null)
            {
                return;
            }
            if (mode == AutoCompleteModes.Disabled)
            {
                if (modes.Remove(control))
                {
                    control.Enter -= HandleControlEnter;
                    control.Leave -= HandleControlLeave;
                }
                return;
            }
            if (!modes.ContainsKey(control))
            {
                control.Enter += HandleControlEnter;
                control.Leave += HandleControlLeave;
            }
            modes[control] = mode;
            if (control.Focused)
            {
                HandleControlEnter(control, EventArgs.Empty);
            }
        }

        #endregion

        #region Methods

        /// <summary>Matches the text and shows the matches below the control completed.</summary>
        public void ProcessAutoComplete(string currentText)
        {
            Control ctrl = GetActiveEditControl(ActiveFocusControl);
            if (ctrl == null)
            {
                return;
            }
            ProcessAutoComplete(currentText, string.Empty, ctrl.PointToScreen(new Point(0, ctrl.Height)));
        }

        public abstract void ProcessAutoComplete(string currentText, string selectedEntry, Point location);

        /// <summary>Sets the drop-down list up; false when that failed.</summary>
        protected abstract bool InitializeDropDown();

        /// <summary>Fits the list's width to its columns and the control.</summary>
        protected abstract void UpdateDropDownListWidth();

        /// <summary>Tells whether the drop-down shows.</summary>
        public bool IsDropDownShowing()
        {
            return dropDownContainer != null && dropDownContainer.IsShowing();
        }

        /// <summary>Gets the width of a column: its column info's, or the least.</summary>
        public int GetColumnWidth(int index)
        {
            AutoCompleteDataColumnInfo column = Columns[index];
            return column != null ? column.MinColumnWidth : minColumnWidth;
        }

        /// <summary>Gets the control completed: the given one (a combo box or text box), or the focused one.</summary>
        public Control GetActiveEditControl(Control control)
        {
            return control is TextBoxBase || control is ComboBox ? control : null;
        }

        public Control GetActiveEditControl()
        {
            return GetActiveEditControl(ActiveFocusControl);
        }

        protected AutoCompleteModes GetControlAutoMode()
        {
            completeMode = GetAutoComplete(ActiveFocusControl);
            return completeMode;
        }

        /// <summary>True when Up and Down step through the list, as they do in a combo box.</summary>
        protected bool GetControlComboUpDownMode()
        {
            return GetActiveEditControl(ActiveFocusControl) is ComboBox;
        }

        /// <summary>Takes the match column from the columns when none is named.</summary>
        protected void SetMatchColumnNames()
        {
            if (string.IsNullOrEmpty(MatchColumnName) && Columns.Count > 0)
            {
                MatchColumnName = Columns[0].ColumnName;
                foreach (AutoCompleteDataColumnInfo column in Columns)
                {
                    if (column.MatchingColumn)
                    {
                        MatchColumnName = column.ColumnName;
                        break;
                    }
                }
            }
        }

        /// <summary>Gets the header text of the match column.</summary>
        protected string GetMatchColumnHeaderText()
        {
            SetMatchColumnNames();
            foreach (AutoCompleteDataColumnInfo column in Columns)
            {
                if (column.ColumnName == MatchColumnName)
                {
                    return column.ColumnHeaderText;
                }
            }
            return MatchColumnName ?? string.Empty;
        }

        /// <summary>Forgets a column index set for one closing of the drop-down.</summary>
        protected void SetControlColumnIndex()
        {
            controlSetIndex = -1;
        }

        protected void SetSelectedItem(AutoCompleteItem item)
        {
            selectedItem = item;
        }

        /// <summary>Gives the control completed the chosen text, without matching it again.</summary>
        protected void SetSelectedValue(string value)
        {
            selectedValue = value ?? string.Empty;
            Control ctrl = GetActiveEditControl(ActiveFocusControl);
            if (ctrl == null)
            {
                return;
            }
            bool processing = bProcessingAutoComplete;
            bProcessingAutoComplete = true;
            try
            {
                ctrl.Text = selectedValue;
                TextBoxBase textBox = ctrl as TextBoxBase;
                if (textBox != null)
                {
                    textBox.SelectionStart = textBox.TextLength;
                }
            }
            finally
            {
                bProcessingAutoComplete = processing;
            }
        }

        protected virtual void OnItemSelected(RetriveSelectedItemAndValueEventArgs args)
        {
            if (ItemSelected != null)
            {
                ItemSelected(this, args);
            }
        }

        protected virtual void OnAutoCompleteCustomize(AutoCompleteCustomizeEventArgs args)
        {
            if (AutoCompleteCustomize != null)
            {
                AutoCompleteCustomize(this, args);
            }
        }

        /// <summary>Raises <see cref="AutoCompleteItemSelected"/>; true when a handler gave the text to set.</summary>
        protected bool RaiseAutoCompleteItemSelectedEvent(string[] itemArray, int matchColumnIndex, string value, ref string customValue)
        {
            AutoCompleteItemEventArgs args = new AutoCompleteItemEventArgs(itemArray, matchColumnIndex, value);
            if (AutoCompleteItemSelected != null)
            {
                AutoCompleteItemSelected(this, args);
            }
            if (args.Handled)
            {
                customValue = args.SelectedValue;
            }
            return args.Handled;
        }

        protected void RaiseAutoCompleteItemBrowsedEvent(string[] itemArray, int matchColumnIndex)
        {
            if (AutoCompleteItemBrowsed != null)
            {
                AutoCompleteItemBrowsed(this, new AutoCompleteItemEventArgs(itemArray, matchColumnIndex, selectedValue));
            }
        }

        protected void RaiseTargetChangingEvent(Control control, bool leaving)
        {
            if (TargetChanging != null)
            {
                TargetChanging(control, EventArgs.Empty);
            }
        }

        protected virtual void OnDropDownDisplayed(EventArgs e)
        {
            if (DropDownDisplayed != null)
            {
                DropDownDisplayed(this, e);
            }
        }

        protected virtual void OnDropDownClosed(PopupClosedEventArgs e)
        {
            if (DropDownClosed != null)
            {
                DropDownClosed(this, e);
            }
        }

        /// <summary>
        /// Called when the user confirms the text (Enter or Tab). The items come from the
        /// subclass, so nothing is kept here.
        /// </summary>
        protected virtual void AddItemOnValidate(Control control)
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        #endregion

        #region Control event handlers

        /// <summary>Starts following the control that took the focus.</summary>
        private void HandleControlEnter(object sender, EventArgs e)
        {
            Control ctrl = GetActiveEditControl(sender as Control);
            if (ctrl == null || ctrl == ActiveFocusControl)
            {
                return;
            }
            ActiveFocusControl = ctrl;
            targetRightToLeft = ctrl.RightToLeft;
            RaiseTargetChangingEvent(ctrl, false);
            ctrl.TextChanged += HandleControlTextChanged;
            ctrl.KeyDown += HandleControlKeyDown;
            ctrl.DoubleClick += HandleControlDoubleClick;
            ctrl.Click += HandleControlClick;
            ctrl.HandleDestroyed += HandleControlDestroyed;
            if (ctrl is ComboBox)
            {
                ((ComboBox)ctrl).SelectionChangeCommitted += HandleControlSelectionChangeCommitted;
                ((ComboBox)ctrl).DropDown += HandleControlDropDown;
            }
            else
            {
                ctrl.MouseWheel += HandleControlMouseWheel;
            }
        }

        protected void HandleControlTextChanged(object sender, EventArgs e)
        {
            if (bProcessingAutoComplete && !internalOverrideIgnoreCompletion)
            {
                return;
            }
            comboUpDownState = 0;
            ProcessAutoComplete(((Control)sender).Text);
        }

        protected void HandleControlKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.None)
            {
                HandleControlKeyDownNoModifiers(sender, e);
            }
        }

        protected virtual void HandleControlKeyDownNoModifiers(object sender, KeyEventArgs e)
        {
        }

        protected virtual void HandleControlMouseWheel(object sender, MouseEventArgs e)
        {
        }

        protected virtual void HandleControlLeave(object sender, EventArgs e)
        {
        }

        protected virtual void HandleAutoListSelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>A double click on the control lists all items.</summary>
        protected void HandleControlDoubleClick(object sender, EventArgs e)
        {
            if (!IsDropDownShowing())
            {
                ProcessAutoComplete(string.Empty);
            }
        }

        protected void HandleControlClick(object sender, EventArgs e)
        {
        }

        protected void HandleControlDestroyed(object sender, EventArgs e)
        {
            if (IsDropDownShowing())
            {
                dropDownContainer.HidePopup(PopupCloseType.Deactivated);
            }
        }

        protected void HandleControlSelectionChangeCommitted(object sender, EventArgs e)
        {
            if (IsDropDownShowing())
            {
                dropDownContainer.HidePopup(PopupCloseType.Deactivated);
            }
        }

        protected void HandleControlDropDown(object sender, EventArgs e)
        {
            if (IsDropDownShowing())
            {
                dropDownContainer.HidePopup(PopupCloseType.Deactivated);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Control control in new List<Control>(modes.Keys))
                {
                    SetAutoComplete(control, AutoCompleteModes.Disabled);
                }
                if (dropDownContainer != null)
                {
                    dropDownContainer.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}

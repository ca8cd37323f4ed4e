using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Spreadsheet.Filtering
{
    /// <summary>
    /// Data of the ItemChecking event of the filter's check list: the item, its index (0 is
    /// "(Select All)" when shown) and the state it is about to take.
    /// </summary>
    public class ItemCheckingEventArgs : CancelEventArgs
    {
        public ItemCheckingEventArgs(object itemData, int itemIndex, CheckState newState)
        {
            ItemData = itemData;
            ItemIndex = itemIndex;
            NewState = newState;
        }

        public object ItemData { get; private set; }

        public int ItemIndex { get; private set; }

        public CheckState NewState { get; private set; }
    }

    /// <summary>
    /// The check list of the filter: the distinct values of a column, each with a check box, led
    /// by "(Select All)" when AllowSelectAll is set. CheckedItems holds the checked values;
    /// checking (Select All) checks every value.
    /// </summary>
    public class FilterCheckListBox : CheckedListBox
    {
        private const string SelectAllText = "(Select All)";
        private object dataSource;
        private ObservableCollection<object> checkedItems = new ObservableCollection<object>();
        private bool allowSelectAll;
        private bool updating;

        public FilterCheckListBox()
        {
            CheckOnClick = true;
            IntegralHeight = false;
            BorderStyle = BorderStyle.FixedSingle;
            checkedItems.CollectionChanged += CheckedItems_CollectionChanged;
        }

        /// <summary>
        /// Raised before an item changes its check; index 0 is (Select All) when it is shown.
        /// </summary>
        public event EventHandler<ItemCheckingEventArgs> ItemChecking;

        /// <summary>
        /// Gets or sets whether (Select All) leads the list.
        /// </summary>
        public bool AllowSelectAll
        {
            get { return allowSelectAll; }
            set
            {
                if (allowSelectAll == value)
                    return;
                allowSelectAll = value;
                Rebuild();
            }
        }

        /// <summary>
        /// Gets or sets the values listed (an enumerable); null empties the list.
        /// </summary>
        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                Rebuild();
            }
        }

        /// <summary>
        /// Gets or sets the values checked.
        /// </summary>
        public ObservableCollection<object> CheckedItems
        {
            get { return checkedItems; }
            set
            {
                checkedItems.CollectionChanged -= CheckedItems_CollectionChanged;
                checkedItems = value ?? new ObservableCollection<object>();
                checkedItems.CollectionChanged += CheckedItems_CollectionChanged;
                ApplyChecks();
            }
        }

        /// <summary>
        /// The values listed, without (Select All).
        /// </summary>
        internal IList<object> Values
        {
            get { return dataSource is IEnumerable ? ((IEnumerable)dataSource).Cast<object>().ToList() : new List<object>(); }
        }

        private int Offset
        {
            get { return allowSelectAll ? 1 : 0; }
        }

        private void Rebuild()
        {
            updating = true;
            try
            {
                BeginUpdate();
                Items.Clear();
                if (dataSource != null)
                {
                    if (allowSelectAll)
                        Items.Add(SelectAllText);
                    foreach (object value in Values)
                        Items.Add(value);
                }
                EndUpdate();
            }
            finally
            {
                updating = false;
            }
            ApplyChecks();
        }

        private void CheckedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ApplyChecks();
        }

        private void ApplyChecks()
        {
            if (updating)
                return;
            updating = true;
            try
            {
                for (int i = Offset; i < Items.Count; i++)
                    SetItemChecked(i, checkedItems.Contains(Items[i]));
                UpdateSelectAll();
            }
            finally
            {
                updating = false;
            }
        }

        private void UpdateSelectAll()
        {
            if (!allowSelectAll || Items.Count == 0)
                return;
            int count = Items.Count - 1;
            int checkedCount = checkedItems.Count(item => Items.Contains(item));
            SetItemCheckState(0, checkedCount == 0 ? CheckState.Unchecked : checkedCount >= count ? CheckState.Checked : CheckState.Indeterminate);
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (updating)
                return;
            object item = Items[ice.Index];
            ItemCheckingEventArgs args = new ItemCheckingEventArgs(item, ice.Index, ice.NewValue);
            if (ItemChecking != null)
                ItemChecking(this, args);
            if (args.Cancel)
            {
                ice.NewValue = ice.CurrentValue;
                return;
            }
            bool isChecked = ice.NewValue == CheckState.Checked;
            updating = true;
            try
            {
                if (allowSelectAll && ice.Index == 0)
                {
                    checkedItems.Clear();
                    for (int i = 1; i < Items.Count; i++)
                    {
                        SetItemChecked(i, isChecked);
                        if (isChecked)
                            checkedItems.Add(Items[i]);
                    }
                }
                else
                {
                    if (isChecked && !checkedItems.Contains(item))
                        checkedItems.Add(item);
                    else if (!isChecked)
                        checkedItems.Remove(item);
                }
            }
            finally
            {
                updating = false;
            }
            if (allowSelectAll && ice.Index != 0)
                BeginInvoke(new Action(() => { updating = true; try { UpdateSelectAll(); } finally { updating = false; } }));
        }
    }

    /// <summary>
    /// A flat button of the filter panel; its Style gives the colours of its text.
    /// </summary>
    public class FilterButton : Button
    {
        public FilterButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            TextAlign = ContentAlignment.MiddleLeft;
            ImageAlign = ContentAlignment.MiddleLeft;
            TextImageRelation = TextImageRelation.ImageBeforeText;
            Style = new FilterButtonStyle(this);
        }

        /// <summary>
        /// Gets the colours of the button.
        /// </summary>
        public FilterButtonStyle Style { get; private set; }

        /// <summary>
        /// Colours of a filter button.
        /// </summary>
        public class FilterButtonStyle
        {
            private readonly FilterButton button;

            internal FilterButtonStyle(FilterButton button)
            {
                this.button = button;
            }

            public Color ForeColor
            {
                get { return button.ForeColor; }
                set { button.ForeColor = value; }
            }

            public Color BackColor
            {
                get { return button.BackColor; }
                set { button.BackColor = value; }
            }
        }
    }

    /// <summary>
    /// The filter panel of a column of a filtered range: sort buttons, clear filter, a search box
    /// and the check list of the column's values, with OK and Cancel. It drops down under the
    /// filter button of the column; derived panels fill the list and apply the choice.
    /// </summary>
    [ToolboxItem(false)]
    public class FilterControlBase : UserControl
    {
        private FilterPopup popup;
        private bool sortAscending;
        private bool sortDescending;
        private FilterControlVisualStyle style;

        public FilterControlBase()
        {
            BackColor = Color.White;
            Font = new Font("Segoe UI", 9f);
            Size = new Size(260, 380);

            SortAscendingButton = new FilterButton { Text = Resources.GridResourceWrapper.SortAtoZ, Height = 26, Dock = DockStyle.Top };
            SortDescendingButton = new FilterButton { Text = Resources.GridResourceWrapper.SortZtoA, Height = 26, Dock = DockStyle.Top };
            ClearFilterButton = new FilterButton { Text = Resources.GridResourceWrapper.ClearFilter, Height = 26, Dock = DockStyle.Top };

            Panel searchPanel = new Panel { Height = 28, Dock = DockStyle.Top, Padding = new Padding(0, 3, 0, 3) };
            SearchTextBox = new TextBox { Dock = DockStyle.Fill };
            SearchIconLabel = new Label { Dock = DockStyle.Right, Width = 22, Text = "\u2315", TextAlign = ContentAlignment.MiddleCenter };
            SearchClearButton = new FilterButton { Dock = DockStyle.Right, Width = 22, Text = "\u00d7", Visible = false, TextAlign = ContentAlignment.MiddleCenter };
            searchPanel.Controls.Add(SearchTextBox);
            searchPanel.Controls.Add(SearchIconLabel);
            searchPanel.Controls.Add(SearchClearButton);

            Panel listPanel = new Panel { Dock = DockStyle.Fill };
            CheckListBox = new FilterCheckListBox { Dock = DockStyle.Fill };
            NoMatchLabel = new Label { Text = Resources.GridResourceWrapper.NoMatches, AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, Dock = DockStyle.Top, Height = 30, Visible = false };
            NoItemsLabel = new Label { Text = Resources.GridResourceWrapper.NoItems, AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, Dock = DockStyle.Top, Height = 30, Visible = false };
            listPanel.Controls.Add(CheckListBox);
            listPanel.Controls.Add(NoMatchLabel);
            listPanel.Controls.Add(NoItemsLabel);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            CancelButton = new Button { Text = Resources.GridResourceWrapper.Cancel, Width = 75 };
            OkButton = new Button { Text = Resources.GridResourceWrapper.Ok, Width = 75 };
            buttons.Controls.Add(CancelButton);
            buttons.Controls.Add(OkButton);

            Controls.Add(listPanel);
            Controls.Add(searchPanel);
            Controls.Add(ClearFilterButton);
            Controls.Add(SortDescendingButton);
            Controls.Add(SortAscendingButton);
            Controls.Add(buttons);

            SortAscendingButton.Click += (s, e) => { OnSortAscendingButtonClicked(s, e); ClosePopup(); };
            SortDescendingButton.Click += (s, e) => { OnSortDescendingButtonClicked(s, e); ClosePopup(); };
            ClearFilterButton.Click += (s, e) => { OnClearFilterButtonClicked(s, e); ClosePopup(); };
            SearchTextBox.TextChanged += (s, e) => OnSearchTextBoxTextChanged(s, e);
            SearchClearButton.Click += (s, e) => SearchTextBox.Text = string.Empty;
            CheckListBox.ItemChecking += (s, e) => CheckListBox_ListViewItemChecking(s, e);
            OkButton.Click += (s, e) => { OnOKButtonClicked(s, e); ClosePopup(); };
            CancelButton.Click += (s, e) => ClosePopup();
        }

        /// <summary>Gets the button that sorts the range by the column, smallest first.</summary>
        public FilterButton SortAscendingButton { get; private set; }

        /// <summary>Gets the button that sorts the range by the column, largest first.</summary>
        public FilterButton SortDescendingButton { get; private set; }

        /// <summary>Gets the button that clears the filter of the column.</summary>
        public FilterButton ClearFilterButton { get; private set; }

        /// <summary>Gets the box whose text narrows the listed values.</summary>
        public TextBox SearchTextBox { get; private set; }

        /// <summary>Gets the search mark beside the search box.</summary>
        public Label SearchIconLabel { get; private set; }

        /// <summary>Gets the button that empties the search box.</summary>
        public FilterButton SearchClearButton { get; private set; }

        /// <summary>Gets the check list of the column's values.</summary>
        public FilterCheckListBox CheckListBox { get; private set; }

        /// <summary>Gets the label shown when the search matches nothing.</summary>
        public Label NoMatchLabel { get; private set; }

        /// <summary>Gets the label shown when the column has no values.</summary>
        public Label NoItemsLabel { get; private set; }

        /// <summary>Gets the button that applies the choice.</summary>
        public Button OkButton { get; private set; }

        /// <summary>Gets the button that closes the panel without applying.</summary>
        public new Button CancelButton { get; private set; }

        /// <summary>
        /// Gets or sets whether the checked values are being set by the panel itself (the
        /// checking handler then does nothing).
        /// </summary>
        internal bool InLoading { get; set; }

        /// <summary>
        /// Gets or sets whether the clear-filter button is enabled when the panel next opens.
        /// </summary>
        internal bool EnableClearFilter { get; set; }

        /// <summary>
        /// Gets or sets whether the column is sorted smallest first (the ascending button shows it).
        /// </summary>
        internal bool SortAscending
        {
            get { return sortAscending; }
            set
            {
                sortAscending = value;
                SortAscendingButton.Font = new Font(Font, value ? FontStyle.Bold : FontStyle.Regular);
            }
        }

        /// <summary>
        /// Gets or sets whether the column is sorted largest first.
        /// </summary>
        internal bool SortDescending
        {
            get { return sortDescending; }
            set
            {
                sortDescending = value;
                SortDescendingButton.Font = new Font(Font, value ? FontStyle.Bold : FontStyle.Regular);
            }
        }

        /// <summary>
        /// Gets or sets the values of the panel (set through <see cref="SetDataSource"/>).
        /// </summary>
        internal object DataSource
        {
            get { return CheckListBox.DataSource; }
            set { SetDataSource(value); }
        }

        /// <summary>
        /// Gets or sets the look of the panel and of the filter buttons of the cells.
        /// </summary>
        public FilterControlVisualStyle Style
        {
            get { return style ?? (style = FilterControlVisualStyle.Default); }
            set { style = value; }
        }

        /// <summary>
        /// Gets whether the panel is dropped down.
        /// </summary>
        internal bool IsOpen
        {
            get { return popup != null && popup.Visible; }
        }

        /// <summary>
        /// Prepares the panel before it opens: an empty search, the icons of the buttons.
        /// </summary>
        internal virtual void InitializeFilterPopup()
        {
            SearchTextBox.Text = string.Empty;
            SearchClearButton.Visible = false;
            SearchIconLabel.Visible = true;
            NoMatchLabel.Visible = false;
            NoItemsLabel.Visible = false;
            OkButton.Enabled = true;
            SortAscendingButton.Image = Style.SortAscendingIcon;
            SortDescendingButton.Image = Style.SortDescendingIcon;
            ClearFilterButton.Image = Style.ClearFilterIcon;
        }

        /// <summary>
        /// Drops the panel down at a point of a control.
        /// </summary>
        internal virtual void Show(Control control, Point location)
        {
            if (popup == null)
                popup = new FilterPopup(this, Size);
            if (control == null || !control.IsHandleCreated)
                return;
            popup.Show(control, location);
            CheckListBox.Focus();
        }

        /// <summary>
        /// Closes the panel.
        /// </summary>
        internal void ClosePopup()
        {
            if (popup != null && popup.Visible)
                popup.Close();
        }

        /// <summary>
        /// Lists the values of the column.
        /// </summary>
        protected virtual void SetDataSource(object source)
        {
            CheckListBox.DataSource = source;
            NoItemsLabel.Visible = source == null || !(source is IEnumerable) || !((IEnumerable)source).Cast<object>().Any();
        }

        /// <summary>
        /// Lists all the values again (after the search is emptied).
        /// </summary>
        protected virtual void ResetDataSource()
        {
        }

        protected virtual void OnOKButtonClicked(object sender, EventArgs e)
        {
        }

        protected virtual void OnClearFilterButtonClicked(object sender, EventArgs e)
        {
        }

        protected virtual void OnSortAscendingButtonClicked(object sender, EventArgs e)
        {
        }

        protected virtual void OnSortDescendingButtonClicked(object sender, EventArgs e)
        {
        }

        protected virtual void OnSearchTextBoxTextChanged(object sender, EventArgs e)
        {
        }

        protected virtual void CheckListBox_ListViewItemChecking(object sender, ItemCheckingEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && popup != null)
            {
                popup.Dispose();
                popup = null;
            }
            base.Dispose(disposing);
        }
    }
}

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    using System;
    using System.Linq;
    using Syncfusion.UI.Xaml.CellGrid;
    using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
    using Syncfusion.UI.Xaml.Spreadsheet.Resources;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Syncfusion.XlsIO;
    /// <summary>
    /// Represents the code behind file of Group and ungroup command page.
    /// </summary>
    public sealed partial class GroupUngroupPage : CommandPage
    {
        /// <summary>
        /// Hold this value when groupBy Rows.
        /// </summary>
        private bool rows = true;

        /// <summary>
        /// Hold this value when column groupBy.
        /// </summary>
        private bool columns;

        /// <summary>
        /// Check this page is to group or ungroup.
        /// </summary>
        private bool needToGroup;

        /// <summary>
        /// Hold the groupBy values.
        /// </summary>
        private ExcelGroupBy GroupBy;

        /// <summary>
        /// Initializes a new instance of the GroupUngroupPage class.
        /// </summary>
        /// <param name="commandName">Represents the command name.</param>
        public GroupUngroupPage(string commandName)
            : base(commandName)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Wire the GroupUngroup Command page controls.
        /// </summary>
        protected override void WireEvents()
        {
            this.Apply.Click += this.Apply_Click;
            this.Cancel.Click += this.Cancel_Click;
            base.WireEvents();
        }

        /// <summary>
        /// Change  the settings of spacified range using command page's appropriate properties.
        /// </summary>
        protected override void OnApplySettings()
        {
            GridRangeInfo RIndex = this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;
            // Only the Rows flag decides the direction; whenever Rows is false, grouping is by
            // columns, whatever the Columns property holds.
            if (this.Rows)
            {
                this.GroupBy = ExcelGroupBy.ByRows;
            }
            else
            {
                this.GroupBy = ExcelGroupBy.ByColumns;
            }

            // The active range is widened by GetExpandRange before grouping, so the operation may
            // cover more than the visible selection.
            RIndex = GridExcelHelper.GetExpandRange(RIndex, this.WeltaTro.ActiveGrid);
            if (this.NeedToGroup)
            {
                this.WeltaTro.Group(this.WorkSheet, RIndex, this.GroupBy);
            }
            else
            {
                this.WeltaTro.UnGroup(this.WorkSheet, RIndex, this.GroupBy);
            }

            // The base call runs only after the group or ungroup call returns.
            base.OnApplySettings();
        }

        /// <summary>
        /// Display appropriate description according to the action taken.
        /// </summary>
        protected override void OnPageLoaded()
        {
            // NeedToGroup must be set before the page loads, because it picks the description text
            // shown here.
            if (this.NeedToGroup)
            {
                this.Description.Text = GridResourceWrapper.Group;
            }
            else
            {
                this.Description.Text = GridResourceWrapper.Ungroup;
            }

            // The rows option is focused on every load; the markup checks it by default, matching
            // the Rows field's default of true.
            this.GroupByRows.Focus(FocusState.Programmatic);
            base.OnPageLoaded();
        }

        /// <summary>
        /// Handling click event of Ok Button.
        /// </summary>
        /// <param name="sender">Sender Object.</param>
        /// <param name="e">RoutedEventArgs.</param>
        private void Apply_Click(object sender, RoutedEventArgs e)
        {
            this.OnApplySettings();
        }

        /// <summary>
        /// Handling click event of Cancel Button.
        /// </summary>
        /// <param name="sender">Sender Object.</param>
        /// <param name="e">RoutedEventArgs.</param>
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel closes the page without calling OnApplySettings, so the worksheet is left
            // unchanged.
            this.Close();
        }

        /// <summary>
        /// Gets or sets a value indicating whether GroupBy Rows.
        /// </summary>
        public bool Rows
        {
            get { return this.rows; }
            set { this.rows = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether GroupBy Columns.
        /// </summary>
        public bool Columns
        {
            get { return this.columns; }
            set { this.columns = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether Group or Ungroup.
        /// </summary>
        public bool NeedToGroup
        {
            get { return this.needToGroup; }
            set { this.needToGroup = value; }
        }
    }
}

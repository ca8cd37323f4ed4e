using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Windows.UI.Xaml;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the class for the outline settings.
    /// </summary>
    public sealed partial class OutlineSettingsPage : CommandPage
    {
        #region Fields

        /// <summary>
        /// The is summary row below.
        /// </summary>
        private bool isSummaryRowBelow;

        /// <summary>
        /// The is summary column at right.
        /// </summary>
        private bool isSummaryColumnAtRight;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether is summary row below.
        /// </summary>
        public bool IsSummaryRowBelow
        {
            get { return this.isSummaryRowBelow; }
            set { this.isSummaryRowBelow = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is summary column at right or not.
        /// </summary>
        public bool IsSummaryColumnAtRight
        {
            get { return this.isSummaryColumnAtRight; }
            set { this.isSummaryColumnAtRight = value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="OutlineSettingsPage" /> class.
        /// </summary>
        /// <param name="commandName">The command name.</param>
        public OutlineSettingsPage(string commandName)
            : base(commandName)
        {
            this.InitializeComponent();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Invoked to apply the outline settings.
        /// </summary>
        protected override void OnApplySettings()
        {
                // Row and column settings are independent; changing one refreshes only its own
                // group panel.
                if (this.IsSummaryRowBelow != this.WeltaTro.Workbook.ActiveSheet.PageSetup.IsSummaryRowBelow)
                {
                    this.WeltaTro.Workbook.ActiveSheet.PageSetup.IsSummaryRowBelow = this.IsSummaryRowBelow;
                    this.WeltaTro.RefreshRowGroupPanel();
                }

                if (this.IsSummaryColumnAtRight != this.WeltaTro.Workbook.ActiveSheet.PageSetup.IsSummaryColumnRight)
                {
                    this.WeltaTro.Workbook.ActiveSheet.PageSetup.IsSummaryColumnRight = this.IsSummaryColumnAtRight;
                    this.WeltaTro.RefreshColumnGroupPanel();
                }

            // Grouping settings are reapplied on every apply, even when neither flag changed.
            this.WeltaTro.SetGroupingSettings(true);

            base.OnApplySettings();
        }

        /// <summary>
        /// Wires the events.
        /// </summary>
        protected override void WireEvents()
        {
            this.Apply.Click += this.Apply_Click;
            this.Cancel.Click += this.Cancel_Click;
            base.WireEvents();
        }

        /// <summary>
        /// Represents actions for the apply button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Event data for the event.</param>
        private void Apply_Click(object sender, RoutedEventArgs e)
        {
            this.OnApplySettings();
        }

        /// <summary>
        /// Represents actions for the cancel button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Event data for the event.</param>
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}

/*
 * Lists the workbook's hidden worksheets and unhides the chosen one by name through
 * WeltaTro.UnhideSheet. OnLoaded fills the list and selects the first entry. The OK button and a
 * double-click on the list both lead to OnApplySettings.
 */
using System;
using System.ComponentModel;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using System.Windows.Forms;
namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    [ToolboxItem(false)]
    public partial class UnHideForm : CommandBaseForm
    {
        #region Constructor

        /// <summary>
        /// Construct the unhide dialog without any arguments.
        /// </summary>
        public UnHideForm()
        {
            this.InitializeComponent();            
        }

        #endregion

        #region Event Handlers

        private void cancel_Click(object sender, EventArgs e)
        {
            this.CancelAction();
        }

        private void apply_Click(object sender, EventArgs e)
        {
            this.OnApplySettings();
        }

        /// <summary>
        /// A double-click gives the same result as selecting a sheet and pressing OK.
        /// </summary>
        private void sheetListBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.OnApplySettings();
        }
        #endregion

        #region Overridden Methods

        protected override void OnApplySettings()
        {
            // SelectedItem is null when no sheet is hidden, and then only the base settings step
            // runs.
            if (this.sheetListBox.SelectedItem != null)
            {
                // The text is the sheet name that OnLoaded added, so it identifies the sheet by
                // name.
                this.WeltaTro.UnhideSheet(this.sheetListBox.SelectedItem.ToString());
            }
            base.OnApplySettings();
        }

        protected override void OnLoaded()
        {
            this.descriptionlabel.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.UnHideSheetDescription;
            foreach (IWorksheet sheet in this.WeltaTro.Workbook.Worksheets)
            {
                // Only sheets whose visibility is exactly Hidden are listed; no other visibility
                // value is offered.
                if (sheet.Visibility == WorksheetVisibility.Hidden)
                {
                    this.sheetListBox.Items.Add(sheet.Name);
                }
            }
            //default seleciton
            if (this.sheetListBox.Items.Count > 0)
            {
                // Selecting the first sheet by default lets OK work without a click on the list.
                this.sheetListBox.SelectedIndex = 0;
            }
            base.OnLoaded();
        }

        protected override void WireEvents()
        {
            this.apply.Click += new EventHandler(this.apply_Click);
            this.cancel.Click += new EventHandler(this.cancel_Click);
            this.sheetListBox.MouseDoubleClick += new MouseEventHandler(this.sheetListBox_MouseDoubleClick);
            base.WireEvents();
        }

        protected override void UnWireEvents()
        {
            this.apply.Click -= new EventHandler(this.apply_Click);
            this.cancel.Click -= new EventHandler(this.cancel_Click);
            this.sheetListBox.MouseDoubleClick -= new MouseEventHandler(this.sheetListBox_MouseDoubleClick);
            base.UnWireEvents();
        }
        #endregion
    }
}

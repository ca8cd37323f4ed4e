/*
 * A dialog that groups or ungroups the rows or columns of the grid's active selection. The caller
 * sets NeedToGroup before the dialog loads. OnLoaded uses it to pick the title, and
 * OnApplySettings uses it to pick between WeltaTro.Group and WeltaTro.UnGroup. The radio buttons
 * decide whether the grouping runs by rows or by columns. The OK button and the Return key both
 * lead to OnApplySettings, which then calls the base handler.
 */
using System;
using System.Windows.Forms;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using System.ComponentModel;
using Syncfusion.Windows.Forms.CellGrid;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    [ToolboxItem(false)]
    public partial class GroupForm : CommandBaseForm
    {
        /// <summary>
        /// Chooses between grouping and ungrouping; read in both OnLoaded and OnApplySettings.
        /// </summary>
        private bool needToGroup;
        /// <summary>
        /// Set from the radio buttons each time the settings are applied.
        /// </summary>
        private ExcelGroupBy groupBy;

        public GroupForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Kept out of designer serialization, so it is only set from code at run time.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool NeedToGroup
        {
            get
            {
                return needToGroup;
            }
            set
            {
                needToGroup = value;
            }
        }

        protected override void WireEvents()
        {
            this.OkButton.Click += new EventHandler(OkButton_Click);
            this.CancButton.Click += new EventHandler(CancButton_Click);
            base.WireEvents();
        }
        protected override void UnWireEvents()
        {
            OkButton.Click -= new EventHandler(OkButton_Click);
            base.UnWireEvents();
        }

        protected override void OnLoaded()
        {
            // The title follows the mode, so one form serves both the Group and Ungroup commands.
            if(this.NeedToGroup)
            {
                this.Text = GridResourceWrapper.Group;
            }
            else
            {
                this.Text = GridResourceWrapper.Ungroup;
            }

             base.OnLoaded();
        }

        protected override void OnApplySettings()
        {
            // Only the active range is used, expanded with GetExpandRange against the active grid.
            GridRangeInfo range = WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;

            range = GridExcelHelper.GetExpandRange(range, WeltaTro.ActiveGrid);

            // Any state other than Rows checked, including no button checked, groups by columns.
            if (this.RowsRadioButton.Checked)
            {
                this.groupBy = ExcelGroupBy.ByRows;
            }
            else
            {
                this.groupBy = ExcelGroupBy.ByColumns;
            }

            range = GridExcelHelper.GetExpandRange(range, WeltaTro.ActiveGrid);

            // The same range and axis go to either Group or UnGroup, depending on NeedToGroup.
            if (NeedToGroup)
            {
                WeltaTro.Group(this.WorkSheet, range, this.groupBy);
            }
            else
            {
                WeltaTro.UnGroup(this.WorkSheet, range, this.groupBy);
            }

            base.OnApplySettings();
        }

        /// <summary>
        /// Only forwards to the base cancel action.
        /// </summary>
        protected override void CancelAction()
        {
            base.CancelAction();
        }
        private void OkButton_Click(object sender, EventArgs e)
        {
            OnApplySettings();
        }
        private void CancButton_Click(object sender, EventArgs e)
        {
            CancelAction();
        }
        /// <summary>
        /// The form sets no AcceptButton, so Return is caught here. It applies the settings and
        /// marks the key as handled, so it is not passed on to the base handler or the focused
        /// button.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                OnApplySettings();
                return true;
            }
            // Every key other than Return, Escape included, goes through the normal base handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}

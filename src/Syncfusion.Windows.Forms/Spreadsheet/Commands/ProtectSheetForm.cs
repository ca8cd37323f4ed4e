/*
 * Shows a dialog that gathers a password and a set of permissions, then protects the worksheet
 * through WeltaTro.ProtectSheet. OnLoaded rejects a sheet that already has a password. Clicking OK
 * leads to OnApplySettings, which turns the checked list items into ExcelSheetProtection flags.
 * While the user edits the list, the ItemCheck handler keeps the first two items linked. The list
 * positions 0–10 used here must match the order in which the designer adds the items.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Syncfusion.XlsIO;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    [ToolboxItem(false)]
    public partial class ProtectSheetForm : CommandBaseForm
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtectSheetForm"/> class.
        /// </summary>
        public ProtectSheetForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        protected override void OnLoaded()
        {
            if (this.WorkSheet.IsPasswordProtected)
            {
                // Throwing stops the dialog from loading for a sheet that already has a password.
                throw new InvalidOperationException("ProtectSheetWindow opened for already PasswordProtected sheet");
            }
            else
            {
                // Selects any text already in the password box, so the first keystroke replaces
                // it.
                this.PasswordBox.SelectAll();
            }
            base.OnLoaded();
        }

        protected override void OnApplySettings()
        {
            // The flags are read from the check list when OK is pressed, so they include any
            // changes made by the ItemCheck handler.
            this.WeltaTro.ProtectSheet(this.WorkSheet, this.PasswordBox.Text, this.GetProtectSheetOptions());
            base.OnApplySettings();
        }

        protected override void WireEvents()
        {
            // With CheckOnClick, a single click toggles an item, and each toggle reaches
            // CheckBoxList_ItemCheck.
            this.CheckBoxList.CheckOnClick = true;
            this.Apply.Click += new EventHandler(this.Apply_Click);
            this.Cancel.Click += new EventHandler(this.Cancel_Click);
            this.CheckBoxList.ItemCheck += this.CheckBoxList_ItemCheck;
            base.WireEvents();
        }

        /// <summary>
        /// ItemCheck fires before the state changes, so e.NewValue is the pending value. The
        /// handler keeps the rule that item 0 checked means item 1 is checked. Example: checking
        /// item 0 also checks item 1, and unchecking item 1 also unchecks item 0. Each
        /// SetItemChecked call raises ItemCheck again, but neither nested call (index 1 checked, or
        /// index 0 unchecked) matches a branch, so there is no loop.
        /// </summary>
        private void CheckBoxList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.Index == 0 && e.NewValue == CheckState.Checked)
                this.CheckBoxList.SetItemChecked(1, true);

            if (e.Index == 1 && e.NewValue == CheckState.Unchecked)
                this.CheckBoxList.SetItemChecked(0, false);
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.CancelAction();
        }


        /// <summary>
        /// Sends the OK click down the same OnApplySettings path that applies the protection.
        /// </summary>
        private void Apply_Click(object sender, EventArgs e)
        {
            this.OnApplySettings();
        }

        protected override void UnWireEvents()
        {
            // Each new EventHandler compares equal to the one added in WireEvents, because it has
            // the same target and method, so these lines remove the handlers that were added.
            this.Apply.Click -= new EventHandler(this.Apply_Click);
            this.Cancel.Click -= new EventHandler(this.Cancel_Click);
            this.CheckBoxList.ItemCheck -= this.CheckBoxList_ItemCheck;
            base.UnWireEvents();
        }
        /// <summary>
        /// Starts from None and adds one flag for each checked position. With the designer defaults
        /// (items 0 and 1 checked), the result is LockedCells | UnLockedCells. If no item is
        /// checked, the result stays None.
        /// </summary>
        private ExcelSheetProtection GetProtectSheetOptions()
        {
            var ProtectOption = ExcelSheetProtection.None;
            //Locked
            if (this.CheckBoxList.CheckedIndices.Contains(0))
                ProtectOption |= ExcelSheetProtection.LockedCells;
            //Unlocked
            if (this.CheckBoxList.CheckedIndices.Contains(1))
                ProtectOption |= ExcelSheetProtection.UnLockedCells;
            //FormatCells
            if (this.CheckBoxList.CheckedIndices.Contains(2))
                ProtectOption |= ExcelSheetProtection.FormattingCells;
            //FormatColumns
            if (this.CheckBoxList.CheckedIndices.Contains(3))
                ProtectOption |= ExcelSheetProtection.FormattingColumns;
            //FormatRows
            if (this.CheckBoxList.CheckedIndices.Contains(4))
                ProtectOption |= ExcelSheetProtection.FormattingRows;
            //InsertColumns
            if (this.CheckBoxList.CheckedIndices.Contains(5))
                ProtectOption |= ExcelSheetProtection.InsertingColumns;
            //InsertRows
            if (this.CheckBoxList.CheckedIndices.Contains(6))
                ProtectOption |= ExcelSheetProtection.InsertingRows;
            //InsertHyperlink
            if (this.CheckBoxList.CheckedIndices.Contains(7))
                ProtectOption |= ExcelSheetProtection.InsertingHyperlinks;
            //DeleteRows
            if (this.CheckBoxList.CheckedIndices.Contains(8))
                ProtectOption |= ExcelSheetProtection.DeletingRows;
            //DeleteColumns
            if (this.CheckBoxList.CheckedIndices.Contains(9))
                ProtectOption |= ExcelSheetProtection.DeletingColumns;
            //EditObjects
            if (this.CheckBoxList.CheckedIndices.Contains(10))
                ProtectOption |= ExcelSheetProtection.Objects;
            return ProtectOption;
        }
        #endregion
    }
}

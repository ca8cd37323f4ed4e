/*
 * Hides the active worksheet when the bool parameter is true, or opens the unhide dialog when it
 * is false.
 */
using Syncfusion.XlsIO;
using System.Linq;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the command that hides the sheet.
    /// </summary>
    public class HideSheetCommand : FormatCommand
    {
        public HideSheetCommand(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Disabled under workbook window or cell protection and while a cell or a comment is being
        /// edited.
        /// </summary>
        public override bool OnCanExecute(object parameter)
        {
            if (WeltaTro.ActiveGrid == null || WeltaTro.Workbook.IsWindowProtection || WeltaTro.Workbook.IsCellProtection)
                return false;
            var activeGrid = WeltaTro.ActiveGrid;
            if (activeGrid.CurrentCell.HasCurrentCell)
            {
                if (activeGrid.CurrentCell.IsEditing || WeltaTro.Commands.IsCommentInEditing)
                    return false;
            }
            // Unhiding is enabled only when at least one worksheet is hidden. A parameter of true,
            // or one that is not a bool, leaves the command enabled.
            if (parameter is bool && !(bool)parameter)
            {
				if (WeltaTro.Workbook.Worksheets.Cast<IWorksheet>().Any(sheet => sheet.Visibility == WorksheetVisibility.Hidden))
					return true;
                return false;
            }
            return true;
        }

        protected override void OnExecute(object parameter)
        {
            // A null or non-bool parameter changes no sheet; only base.OnExecute runs.
            if (parameter != null && parameter is bool)
            {
                if ((bool)parameter)
                {
                    // The sheet to hide is identified by the name the active grid shows.
                    WeltaTro.HideSheet(WeltaTro.ActiveGrid.SheetName);
                }
                else
                {
                    var form = new UnHideForm()
                    {
                        WeltaTro = this.WeltaTro,
                        Text = Resources.GridResourceWrapper.UnhideSheet_Title
                    };
                    form.ShowDialog();
                }
            }
            base.OnExecute(parameter);
        }
    }
}

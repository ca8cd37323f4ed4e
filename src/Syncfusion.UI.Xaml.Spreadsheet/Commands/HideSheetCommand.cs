/*
 * Decides when the sheet hide and unhide command may run, and carries it out. A true parameter
 * hides the active grid's sheet at once, and a false one opens a dialog over the active sheet for
 * choosing a hidden sheet. The command is refused while the workbook's window or cell protection
 * is on, or while a cell or comment is being edited.
 */
using System.Linq;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Hides the active sheet (parameter true) or lets the user pick a hidden sheet to show
    /// again (parameter false).
    /// </summary>
    public class HideSheetCommand : FormatCommand
    {
        public HideSheetCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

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
            // Only the unhide case (false) needs a hidden sheet: for example, a workbook with two
            // visible sheets and none hidden disables unhide but not hide.
            if (parameter is bool && !(bool)parameter)
                return WeltaTro.Workbook.Worksheets.Cast<IWorksheet>().Any(sheet => sheet.Visibility == WorksheetVisibility.Hidden);
            return true;
        }

        protected override void OnExecute(object parameter)
        {
            if (parameter is bool)
            {
                if ((bool)parameter)
                {
                    WeltaTro.HideSheet(WeltaTro.ActiveGrid.SheetName);
                }
                else
                {
                    var page = new UnHideSheetPage(CommandName)
                    {
                        WeltaTro = this.WeltaTro,
                        WorkSheet = this.WeltaTro.Workbook.ActiveSheet,
                        Title = GridResourceWrapper.UnhideSheet_Title
                    };
                    page.ShowDialog();
                }
            }
            // Reached for any parameter, including a non-bool one that does nothing above.
            base.OnExecute(parameter);
        }
    }
}

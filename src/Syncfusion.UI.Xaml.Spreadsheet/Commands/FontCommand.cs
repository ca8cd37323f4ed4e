/*
 * Disables font commands while shapes are selected or the active sheet forbids cell formatting;
 * executing only refocuses the active grid and raises the command-executed notification before the
 * base handler runs.
 */
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.CellGrid;
namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
	public class FontCommand : CommandBase
	{
		#region constructor
		public FontCommand(WeltaTro spreadsheetControl,string commandName):base(spreadsheetControl,commandName)
		{
			
		}
		#endregion
		public override bool OnCanExecute(object parameter)
		{
            if (GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid) || !GridExcelHelper.CanFormatCells(this.WeltaTro.Workbook.ActiveSheet))
                return false;
			return base.OnCanExecute(parameter);
		}
        protected override void OnExecute(object parameter)
        {
			CommandExtensions.FocusActiveGrid(this.WeltaTro);
			// The notification is skipped when the control has no Commands collection.
			if (this.WeltaTro.Commands != null)
				this.WeltaTro.Commands.RaiseCommandExecuted(CommandName);
            base.OnExecute(parameter);
        }
	}
}

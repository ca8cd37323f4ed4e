using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using System;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
	/// <summary>
	/// Represent command that ungroups rows or columns 
	/// </summary>
	public class UngroupCommand : OutlineCommand
	{
		/// <summary>
		/// Initializes a new instance of the UngroupCommand class.
		/// The new instance must be registered to the Commands class by the RegisterCommand method
		/// </summary>
		/// <param name="spreadsheetControl">Instance of the WeltaTro control that will be used by command</param>
		/// <param name="commandName">Command name</param>
		public UngroupCommand(WeltaTro spreadsheetControl, string commandName)
			: base(spreadsheetControl, commandName)
		{
		}

		/// <summary>
		/// Returns value that indicates whether the command can be executed 
		/// </summary>
		/// <param name="parameter">Parameter for the method</param>
		/// <returns>Returns true if the specified parameter can be executed; otherwise false</returns>
		public override bool OnCanExecute(object parameter)
		{
			// Disabled while shapes are selected, unlike WindowCommand, which stays enabled then.
			if (GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid))
				return false;
			else
				return base.OnCanExecute(parameter);
		}
		/// <summary>
		/// Executes the command
		/// </summary>
		/// <param name="parameter">Parameter for the method</param>
		protected override void OnExecute(object parameter)
		{
			IWorksheet workSheet = this.WeltaTro.Workbook.ActiveSheet;
			WorksheetImpl worksheetImpl = workSheet as WorksheetImpl;
			if (workSheet == null)
				throw new InvalidOperationException(this.ToString() + "ActiveWorksheet can't be null");

			//Check whether sheet has grouped rows or columns.
			if (worksheetImpl.ColumnsOutlineLevel < 1 && worksheetImpl.RowsOutlineLevel < 1)
			{
				// An outline level below 1 for both rows and columns means nothing is grouped, so
				// an error message is shown instead.
				ShowErrorMessage("UngroupError");
				return;
			}

			// Only the active range is used; a selection of more than one range is rejected below.
			var rangeInfo = this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;
			var str = GridExcelHelper.ConvertGridRangeToExcelRange(
				GridExcelHelper.GetExpandRange(rangeInfo, this.WeltaTro.ActiveGrid), this.WeltaTro.ActiveGrid);
			var sheetRange = this.WeltaTro.Workbook.ActiveSheet[str];

			//Check if multiple ranges are selected
			if (this.WeltaTro.ActiveGrid.SelectedRanges.Count > 1)
			{
				ShowErrorMessage("MultipleSelectionsError");
				return;
			}

			// Whole-row or whole-column selections are ungrouped directly; any other selection
			// opens the dialog to choose rows or columns.
			if (rangeInfo.IsRows)
			{
				this.WeltaTro.UnGroup(workSheet, rangeInfo, ExcelGroupBy.ByRows);
			}
			else if (rangeInfo.IsCols)
			{
				this.WeltaTro.UnGroup(workSheet, rangeInfo, ExcelGroupBy.ByColumns);
			}
			else
			{
				var groupUngroupPage = new GroupUngroupPage(CommandName)
				{
					WeltaTro = this.WeltaTro,
					WorkSheet = workSheet,
					NeedToGroup = false,
					Title = GridResourceWrapper.Ungroup
				};

				groupUngroupPage.ShowDialog();
			}
		}

		/// <summary>
		/// Method to show error message
		/// </summary>
		/// <param name="ErrorMessage">Error message Text</param>
		async void ShowErrorMessage(string ErrorMessage)
		{
			// Each key maps to a resource message; any other key shows nothing. The method is
			// async void, so callers return without waiting for the message box.
			if (ErrorMessage.Equals("MultipleSelectionsError"))
				await WeltaTro.DisplayMessageBox(GridResourceWrapper.MultipleSelectionsError, Syncfusion.UI.Xaml.Spreadsheet.Helpers.MessageBoxType.OK);
			else if (ErrorMessage.Equals("UngroupError"))
				await WeltaTro.DisplayMessageBox(GridResourceWrapper.UngroupError, Syncfusion.UI.Xaml.Spreadsheet.Helpers.MessageBoxType.OK);
			return;
		}
	}
}

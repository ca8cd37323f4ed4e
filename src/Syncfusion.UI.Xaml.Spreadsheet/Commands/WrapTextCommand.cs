using System;
using Syncfusion.UI.Xaml.Spreadsheet.Commands;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.UI.Xaml.CellGrid;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
	/// <summary>
	/// Represent command that wraps text in the cell
	/// </summary>
	public class WrapTextCommand : AlignmentCommand
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the WrapTextCommand class.
		/// The new instance must be registered to the Commands class by the RegisterCommand method
		/// </summary>
		/// <param name="spreadsheetControl">Instance of the WeltaTro control that will be used by command</param>
		/// <param name="commandName">Command name</param>
		public WrapTextCommand(WeltaTro spreadsheetControl, string commandName)
			: base(spreadsheetControl, commandName)
		{
		}
		#endregion

		#region Methods
		/// <summary>
		/// Returns value that indicates whether the command can be executed 
		/// </summary>
		/// <param name="parameter">Parameter for the method</param>
		/// <returns>Returns true if the specified parameter can be executed; otherwise false</returns>
		public override bool OnCanExecute(object parameter)
		{
			return base.OnCanExecute(parameter);
		}

		/// <summary>
		/// Executes the command
		/// </summary>
		/// <param name="parameter"></param>
		protected override void OnExecute(object parameter)
		{
			// All wrap changes and row-height changes for every selected range form one undo
			// transaction.
			WeltaTro.HistoryManager.BeginTransaction("WrapText");
			IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
			int currentRow = this.WeltaTro.ActiveGrid.CurrentCell.RowIndex;
			int currentCol = this.WeltaTro.ActiveGrid.CurrentCell.ColumnIndex;
			foreach (GridRangeInfo info in WeltaTro.ActiveGrid.SelectedRanges)
			{
				GridRangeInfo range = GridExcelHelper.GetExpandRange(info, WeltaTro.ActiveGrid);
				var address = GridExcelHelper.ConvertGridRangeToExcelRange(range, this.WeltaTro.ActiveGrid);
				// The new wrap state comes from the current cell, not from each cell, so the whole
				// selection toggles together to the opposite of that cell.
				var currentCellAddress = GridRangeInfo.GetAlphaLabel(currentCol) + currentRow;
				IRange currentRange = sheet[currentCellAddress];
				IRange selectRange = sheet[address];
				// For each row, every cell's wrap state and then the row height are pushed before
				// anything changes, so undo restores both.
				for (int i = range.Top; i <= range.Bottom; i++)
				{
					for (int j = range.Left; j <= range.Right; j++)
					{
						if (this.WeltaTro.HistoryManager.Enabled)
							this.WeltaTro.HistoryManager.Push(new HistoryWrapText(sheet.Range[i, j], WeltaTro));
					}
					if (this.WeltaTro.HistoryManager.Enabled)
						this.WeltaTro.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(this.WeltaTro.ActiveGrid.Worksheet[i, range.Left, i, range.Right], WeltaTro, false));
				}
				// Applied to the whole expanded range in one assignment.
				selectRange.WrapText = !currentRange.WrapText;
				// Row heights are refit after the wrap change because wrapping alters the needed
				// height.
				for (int i = range.Top; i <= range.Bottom; i++)
					this.WeltaTro.ActiveGrid.AutoFitRowHeight(i);
				this.WeltaTro.ActiveGrid.InvalidateCell(range, true);
			}
			this.WeltaTro.FocusActiveGrid();
			this.WeltaTro.HistoryManager.CommitTransaction();
			base.OnExecute(parameter);
		}
		#endregion
	}
}

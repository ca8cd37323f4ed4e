using System.Windows.Forms;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.CellGrid;
#if UWP
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
#elif WinUI
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.UI.Xaml.CellGrid;
#else
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
#endif

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
	/// <summary>
	/// Represents Number command in Spreadsheet.
	/// </summary>
	public class FormatNumberCommand : NumberCommand
	{
		#region Constructor
		public FormatNumberCommand(Spreadsheet spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
		{
		}

        #endregion
        #region Public methods
        /// <summary>
        /// Raises the CanExecuteCommand event.
        /// </summary>
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

		/// <summary>
		/// Raises the ExecuteCommand event.
		/// </summary>
		/// <param name="parameter">The parameter.</param>
        protected override void OnExecute(object parameter)
		{
			if (parameter != null && parameter is string)
			{
					WeltaTro.HistoryManager.BeginTransaction("NumberFormats");
					IWorksheet activeWorkSheet = WeltaTro.Workbook.ActiveSheet;
					foreach (GridRangeInfo range in WeltaTro.ActiveGrid.SelectedRanges)
					{
						string address = GridExcelHelper.ConvertGridRangeToExcelRange(range, WeltaTro.ActiveGrid);
						GridRangeInfo expandedRange = GridExcelHelper.GetExpandRange(range, WeltaTro.ActiveGrid);
						if (WeltaTro.HistoryManager.Enabled)
						{
							for (int row = expandedRange.Top; row <= expandedRange.Bottom; row++)
							{
								for (int col = expandedRange.Left; col <= expandedRange.Right; col++)
								{
									WeltaTro.HistoryManager.Push(new Syncfusion.Windows.Forms.Spreadsheet.History.HistoryNumberFormatCommand(
										activeWorkSheet[row, col], WeltaTro));
								}
							}
						}
						activeWorkSheet.Range[address].NumberFormat = (string)parameter;
						WeltaTro.ActiveGrid.InvalidateCell(expandedRange);
					}
					WeltaTro.HistoryManager.CommitTransaction();
			}
            WeltaTro.RefreshCurrentCell();
            base.OnExecute(parameter);
		}
		#endregion        		      
	} 
}

using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;
using System;
using System.Linq;

#if NETFX_CORE
using System.Windows;
using MessageBoxResult = Windows.UI.Popups.IUICommand;
using Windows.UI.Popups;
using MessageBoxButton = Syncfusion.UI.Xaml.Spreadsheet.Helpers.MessageBoxType;
#endif
namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
	public class FindAndReplaceCommand : CommandBase
	{
		#region Fields
		FindAndReplacePage findAndReplaceWindow;
		GoToPage gotoWindow;
		#endregion
		#region Constructor
		public FindAndReplaceCommand(WeltaTro spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
		{ }
		#endregion
		#region Methods

		/// <summary>
		/// Does the current command is executed or not.
		/// </summary>
		/// <param name="parameter">Specifies the parameter.</param>
		public override bool OnCanExecute(object parameter)
		{
			if (this.WeltaTro == null || this.WeltaTro.ActiveGrid == null || this.WeltaTro.Commands.IsCommentInEditing)
				return false;
			if (GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid))
			{
				if (parameter.ToString() == "Find" || parameter.ToString() == "Replace")
				{
					return false;
				}
			}
			if (this.WeltaTro.ActiveGrid.CurrentCell != null && this.WeltaTro.ActiveGrid.CurrentCell.IsEditing)
			{
				if (parameter.ToString() != "Find" && parameter.ToString() != "Replace")
				return false;
			}
			return true;
		}
		protected override void OnExecute(object parameter)
		{
			if (this.WeltaTro.Workbook != null && this.WeltaTro.Workbook.Worksheets.Count > 0)
			{
				if (this.WeltaTro.ActiveGrid.CurrentCell != null && this.WeltaTro.ActiveGrid.CurrentCell.IsEditing)
				{
					if (!this.WeltaTro.ActiveGrid.CurrentCell.ValidateAndEndEdit())
					{
						return;
					}
				}

				switch (parameter.ToString())
				{
					case "Find":
					case "Replace":
						if (findAndReplaceWindow == null)
						{
							findAndReplaceWindow = new FindAndReplacePage(CommandName) { Title = GridResourceWrapper.Find_FindAndReplace, WeltaTro = this.WeltaTro };
						}
						findAndReplaceWindow.ribbonItem = parameter.ToString();
						findAndReplaceWindow.ShowDialog();
						findAndReplaceWindow.OnWindowVisible();
						return;

					case "GoTo":
						OpenGoToDialogWindow();
						return;
						
					case "Formulas":
						FindFormulas();
						break;
					
					case "ConditionalFormatting":
						FindConditionalFormatting();
						break;
					
					case "Constants":
						FindConstants();
						break;
					
					case "DataValidation":
						FindDataValidation();
						break;

				}
			}
			base.OnExecute(parameter);
		}
		internal void Dispose()
		{
			if (findAndReplaceWindow != null)
			{
				this.findAndReplaceWindow.Dispose();
				this.findAndReplaceWindow = null;
			}
			if (gotoWindow != null)
			{
				this.gotoWindow.Dispose();
				this.gotoWindow = null;
			}
		}
		async private void FindFormulas()
		{
			try
			{
				IRange[] ranges = this.WeltaTro.SearchManager.FindFormulas(this.WeltaTro.Workbook.ActiveSheet);
				if (ranges.Length == 0)
				{
					await this.WeltaTro.DisplayMessageBox(GridResourceWrapper.Find_RibbonItemsWarning, MessageBoxButton.OK);
				}
				else
				{
					this.WeltaTro.ActiveGrid.SelectionController.ClearSelection();
					foreach (IRange range in ranges)
					{
						if (range.IsMerged)
						{
							var grdiRange = GridExcelHelper.ConvertExcelRangeToGridRange(range.MergeArea);
							this.WeltaTro.ActiveGrid.SelectedRanges.Add(grdiRange);
						}
						else
						{
							var grdiRange = GridExcelHelper.ConvertExcelRangeToGridRange(range);
							this.WeltaTro.ActiveGrid.SelectedRanges.Add(grdiRange);
						}
					}
					this.WeltaTro.ActiveGrid.CurrentCell.SelectCurrentCell(ranges[0].Row, ranges[0].Column);
					this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange = this.WeltaTro.ActiveGrid.SelectedRanges[0];
					this.WeltaTro.RefreshCurrentCell();
					this.WeltaTro.FormulaBar.OnSelectionChanged();
					this.WeltaTro.ActiveGrid.InvalidateSelection();
				}

			}
			catch (Exception exp)
			{
				throw exp;
			}
		}
		private void OpenGoToDialogWindow()
		{
			if (gotoWindow == null)
			{
				gotoWindow = new GoToPage(CommandName) { Title = GridResourceWrapper.Find_GoToTitle, WeltaTro = this.WeltaTro };
			}
			this.gotoWindow.ShowDialog();
		}

		async private void FindConstants()
		{
			try
			{
				IRange[] ranges = this.WeltaTro.SearchManager.FindConstants(this.WeltaTro.Workbook.ActiveSheet);
				if (ranges.Length == 0)
				{
					await this.WeltaTro.DisplayMessageBox(GridResourceWrapper.Find_RibbonItemsWarning, MessageBoxButton.OK);
				}
				else
				{
					this.WeltaTro.ActiveGrid.SelectionController.ClearSelection();
					foreach (IRange range in ranges)
					{
						if (range.IsMerged)
						{
							var grdiRange = GridExcelHelper.ConvertExcelRangeToGridRange(range.MergeArea);
							this.WeltaTro.ActiveGrid.SelectedRanges.Add(grdiRange);
						}
						else
						{
							var grdiRange = GridExcelHelper.ConvertExcelRangeToGridRange(range);
							this.WeltaTro.ActiveGrid.SelectedRanges.Add(grdiRange);
						}
					}
					this.WeltaTro.ActiveGrid.CurrentCell.SelectCurrentCell(ranges[0].Row, ranges[0].Column);
					this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange = this.WeltaTro.ActiveGrid.SelectedRanges[0];
					this.WeltaTro.RefreshCurrentCell();
					this.WeltaTro.FormulaBar.OnSelectionChanged();
					this.WeltaTro.ActiveGrid.InvalidateSelection();
				}
			}
			catch (Exception exp)
			{
				throw exp;
			}
		}
		async private void FindDataValidation()
		{
			try
			{
				var ranges = this.WeltaTro.SearchManager.FindDataValidation(this.WeltaTro.Workbook.ActiveSheet);
				if (ranges.Length == 0)
				{
					await this.WeltaTro.DisplayMessageBox(GridResourceWrapper.Find_RibbonItemsWarning, MessageBoxButton.OK);
				}
				else
				{
					this.WeltaTro.ActiveGrid.SelectionController.ClearSelection();
					foreach (IRange range in ranges)
					{
						if (range.IsMerged)
						{
							var grdiRange = GridExcelHelper.ConvertExcelRangeToGridRange(range.MergeArea);

							if (!this.WeltaTro.ActiveGrid.SelectedRanges.Contains(grdiRange))
							{
								this.WeltaTro.ActiveGrid.SelectedRanges.Add(grdiRange);
							}
						}
						else
						{
							var grdiRange = GridExcelHelper.ConvertExcelRangeToGridRange(range);
							this.WeltaTro.ActiveGrid.SelectedRanges.Add(grdiRange);
						}
					}
					this.WeltaTro.ActiveGrid.CurrentCell.SelectCurrentCell(ranges[0].Row, ranges[0].Column);
					this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange = this.WeltaTro.ActiveGrid.SelectedRanges[0];
					this.WeltaTro.RefreshCurrentCell();
					this.WeltaTro.FormulaBar.OnSelectionChanged();
					this.WeltaTro.ActiveGrid.InvalidateSelection();
				}
			}
			catch (Exception exp)
			{
				throw exp;
			}
		}
		async private void FindConditionalFormatting()
		{
			try
			{
				IRange[] ranges = this.WeltaTro.SearchManager.FindConditionalFormatting(this.WeltaTro.Workbook.ActiveSheet);
				if (ranges.Length == 0)
				{
					await this.WeltaTro.DisplayMessageBox(GridResourceWrapper.Find_RibbonItemsWarning, MessageBoxButton.OK);
				}
				else
				{
					this.WeltaTro.ActiveGrid.SelectionController.ClearSelection();
					foreach (var range in ranges)
					{
						var gridRanges = GridExcelHelper.ConvertExcelRangeToGridRange(range);
						this.WeltaTro.ActiveGrid.SelectionController.AddSelection(gridRanges);
					}
					this.WeltaTro.ActiveGrid.CurrentCell.SelectCurrentCell(ranges[0].Row, ranges[0].Column);
					this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange = this.WeltaTro.ActiveGrid.SelectedRanges[0];
					this.WeltaTro.RefreshCurrentCell();
					this.WeltaTro.FormulaBar.OnSelectionChanged();
					this.WeltaTro.ActiveGrid.InvalidateSelection();
				}
			}
			catch (Exception exp)
			{
				throw exp;
			}
		}
		#endregion
	}
}

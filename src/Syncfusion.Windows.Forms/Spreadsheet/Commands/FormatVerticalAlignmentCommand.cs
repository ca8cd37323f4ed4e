using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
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
    public class FormatVerticalAlignmentCommand : AlignmentCommand
    {
        #region Constructor
        public FormatVerticalAlignmentCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }
        #endregion

        #region Public methods
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            if (parameter != null)
            {
                string tag = parameter.ToString();
                IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
                WeltaTro.HistoryManager.BeginTransaction("VerticalAlignment");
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
                                WeltaTro.HistoryManager.Push(new Syncfusion.Windows.Forms.Spreadsheet.History.HistoryVAlignCommand(
                                    sheet.Range[row, col],
                                    WeltaTro));
                            }
                        }
                    }
                    
                    var style = sheet[address].CellStyle;
                    if (style != null)
                    {
                        switch(tag)
                        {
                            case "VerticalAlignment.Top":
                                style.VerticalAlignment = ExcelVAlign.VAlignTop;
                                break;
                            case "VerticalAlignment.Center":
                                style.VerticalAlignment = ExcelVAlign.VAlignCenter;
                                break;
                            default:
                                style.VerticalAlignment = ExcelVAlign.VAlignBottom;
                                break;
                        }
                    }
                    WeltaTro.ActiveGrid.InvalidateCell(expandedRange);
                }
                WeltaTro.HistoryManager.CommitTransaction();
                base.OnExecute(parameter);
            }
        }
        #endregion
    }
}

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
    public class FormatHorizontalAlignmentCommand : AlignmentCommand
    {
        #region Constructor
        public FormatHorizontalAlignmentCommand(Spreadsheet spreadsheetControl, string commandName)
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
            if (parameter == null)
                return;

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
                            IRange actualRange = sheet.Range[row, col];
                            WeltaTro.HistoryManager.Push(new Syncfusion.Windows.Forms.Spreadsheet.History.HistoryHAlignCommand(
                                actualRange ,
                                WeltaTro));
                            if (tag.Equals("HorizontalAlignment.Center"))
                            {
                                if (actualRange.CellStyle.IndentLevel > 0)
                                {
                                    // FSpreadsheet-496157- Clear indent option is not working properly in Spreadsheet
                                    WeltaTro.HistoryManager.Push(new Syncfusion.Windows.Forms.Spreadsheet.History.HistoryFormatCommand(
                                        actualRange,
                                        WeltaTro));
                                    actualRange.CellStyle.IndentLevel = 0;
                                }
                            }
                        }
                    }
                }
                
                var style = sheet[address].CellStyle;
                if (style != null)
                {
                    switch(tag)
                    {
                        case "HorizontalAlignment.Center":
                            style.HorizontalAlignment = ExcelHAlign.HAlignCenter;
                            break;
                        case "HorizontalAlignment.Right":
                            style.HorizontalAlignment = ExcelHAlign.HAlignRight;
                            break;
                        case "HorizontalAlignment.Left":
                            style.HorizontalAlignment = ExcelHAlign.HAlignLeft;
                            break;
                        default:
                            style.HorizontalAlignment = ExcelHAlign.HAlignGeneral;
                            break;
                    }
                }
                WeltaTro.ActiveGrid.InvalidateVisual();
                WeltaTro.ActiveGrid.InvalidateCell(expandedRange);
            }
            WeltaTro.HistoryManager.CommitTransaction();
            base.OnExecute(parameter);
        }
        #endregion
    }
}

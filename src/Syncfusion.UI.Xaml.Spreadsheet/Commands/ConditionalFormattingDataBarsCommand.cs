/*
 * Applies a data bar conditional format to every selected range of the active sheet, inside one
 * undoable transaction named "DataBars". The string parameter chooses a bar color and whether the
 * bar is gradient or solid. For each selection the Excel address is recorded for history. The
 * first data bar is removed from any conditional format group whose address matches exactly, and a
 * new data bar rule with automatic end points is added. Gradient bars also receive border colors,
 * and each range is repainted before the transaction is committed.
 */
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO.Implementation.Collections;
using XlsIO = Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Specifies ConditionalFormattingDataBarsCommand.
    /// </summary>
    public class ConditionalFormattingDataBarsCommand : ConditionalFormattingCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConditionalFormattingDataBarsCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl">Weltatro control.</param>
        /// <param name="commandName">Name of the command.</param>
        public ConditionalFormattingDataBarsCommand(WeltaTro spreadsheetControl, string commandName) 
            : base(spreadsheetControl, commandName)
        {

        }

        #region Overrides
        /// <summary>
        /// It specifies whether command can execute or not.
        /// </summary>
        /// <param name="parameter">parameter.</param>
        /// <returns>True if it can execute the spreadsheet command.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Uses only the shared check, which refuses when shapes are selected or the sheet
            // forbids cell formatting.
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes the method.
        /// </summary>
        /// <param name="parameter">Parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // It starts undo/redo transaction.
            this.WeltaTro.HistoryManager.BeginTransaction("DataBars");

            // Gets the excel worksheet object.
            XlsIO.IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;

            // Initialize the bar color
            Windows.UI.Color barcolor = Windows.UI.Color.FromArgb(0, 0, 0, 0);

            // Whether the bar uses a gradient fill
            bool isGradientFill = false;

            // Gets the parameter
            string cfKey = parameter.ToString();

            // Gets the parameter value
            switch (cfKey)
            {
                // Each Gradient key and its Solid counterpart use the same color and differ only
                // in isGradientFill; for example, GradientBlue and SolidBlue both give 255, 99,
                // 142, 198. An unlisted key leaves a transparent, solid bar.
                case "GradientBlue":
                    isGradientFill = true;
                    barcolor = Windows.UI.Color.FromArgb(255, 99, 142, 198);
                    break;

                case "GradientGreen":
                    isGradientFill = true;
                    barcolor = Windows.UI.Color.FromArgb(255, 99, 195, 132);
                    break;

                case "GradientRed":
                    isGradientFill = true;
                    barcolor = Windows.UI.Color.FromArgb(255, 255, 85, 90);
                    break;

                case "GradientYellow":
                    isGradientFill = true;
                    barcolor = Windows.UI.Color.FromArgb(255, 255, 182, 40);
                    break;

                case "GradientPurple":
                    isGradientFill = true;
                    barcolor = Windows.UI.Color.FromArgb(255, 214, 0, 123);
                    break;

                case "GradientLightBlue":
                    isGradientFill = true;
                    barcolor = Windows.UI.Color.FromArgb(255, 0, 138, 239);
                    break;

                // Solid keys leave isGradientFill false, so no border colors are set below.
                case "SolidBlue":
                    barcolor = Windows.UI.Color.FromArgb(255, 99, 142, 198);
                    break;

                case "SolidGreen":
                    barcolor = Windows.UI.Color.FromArgb(255, 99, 195, 132);
                    break;

                case "SolidRed":
                    barcolor = Windows.UI.Color.FromArgb(255, 255, 85, 90);
                    break;

                case "SolidYellow":
                    barcolor = Windows.UI.Color.FromArgb(255, 255, 182, 40);
                    break;

                case "SolidPurple":
                    barcolor = Windows.UI.Color.FromArgb(255, 214, 0, 123);
                    break;

                case "SolidLightBlue":
                    barcolor = Windows.UI.Color.FromArgb(255, 0, 138, 239);
                    break;
            }

            // Iterating the loop for multiple selections
            foreach (CellGrid.GridRangeInfo gridRangeInfo in this.WeltaTro.ActiveGrid.SelectedRanges)
            {
                // Remove the existing conditional Formatting
                string excelAddress = GridExcelHelper.ConvertGridRangeToExcelRange(gridRangeInfo, this.WeltaTro.ActiveGrid);
                // The expanded range is used only for the repaint at the end of this iteration.
                var deleteRange = GridExcelHelper.GetExpandRange(gridRangeInfo, this.WeltaTro.ActiveGrid);
                WorksheetConditionalFormats conditionalFormats = (sheet as WorksheetImpl).ConditionalFormats;
                if (this.WeltaTro.HistoryManager.Enabled)
                {
                    // Pushed before any removal or addition so the history entry is built from the
                    // range as it stood, and only when history is enabled.
                    this.WeltaTro.HistoryManager.Push(new HistoryConditionalFormatCommand(sheet[excelAddress], this.WeltaTro));
                }

                if (conditionalFormats.Count > 0)
                {
                    for (int i = 0; i < conditionalFormats.Count; i++)
                    {
                        ConditionalFormats condition = conditionalFormats[i];
                        // Only a group whose address equals the selection's address exactly is
                        // changed.
                        if (condition.Address.Equals(excelAddress))
                        {
                            foreach (var item in condition)
                            {
                                // A rule counts as a data bar only when its type name matches and
                                // its DataBar object is present.
                                if (item.FormatType.ToString().Equals(XlsIO.ExcelCFType.DataBar.ToString()) && item.DataBar != null)
                                {
                                    condition.Remove(item);
                                    // Leaving the loop right after the removal means only the
                                    // first data bar per group is removed, and enumeration does
                                    // not go on over the changed collection.
                                    break;
                                }
                            }
                        }
                    }
                }

                // Apply the conditional Formatting
                ConditionalFormats conditionalFormat = GridExcelHelper.GetConditionalFormats(sheet.Range[excelAddress]);
                XlsIO.IConditionalFormats con_formats = sheet.Range[excelAddress].ConditionalFormats;
                XlsIO.IConditionalFormat conditionalformat1;
                // If the helper finds no group for the address, a condition is added through the
                // range collection and the group is fetched again, taking its last entry as the
                // new rule; otherwise the group's AddCondition returns it directly.
                if (conditionalFormat == null)
                {
                    con_formats.AddCondition();
                    conditionalFormat = GridExcelHelper.GetConditionalFormats(sheet.Range[excelAddress]);
                    conditionalformat1 = conditionalFormat[conditionalFormat.Count - 1];
                }
                else
                {
                    conditionalformat1 = conditionalFormat.AddCondition();
                }

                conditionalformat1.FormatType = XlsIO.ExcelCFType.DataBar;

                XlsIO.IDataBar dataCon = conditionalformat1.DataBar;
                // Both end points are automatic with no explicit value, so the bar lengths follow
                // the range's own lowest and highest values.
                dataCon.MinPoint.Type = XlsIO.ConditionValueType.Automatic;
                dataCon.MinPoint.Value = null;
                dataCon.MaxPoint.Type = XlsIO.ConditionValueType.Automatic;
                dataCon.MaxPoint.Value = null;
                // The cell value stays visible next to the bar.
                dataCon.ShowValue = true;
                dataCon.HasGradientFill = isGradientFill;
                dataCon.BarColor = barcolor;
                // Negative values always get a red fill, whatever bar color was chosen.
                dataCon.NegativeFillColor = Windows.UI.Colors.Red;
                // Borders are set only for gradient bars: the bar border matches the bar color and
                // the negative border is red.
                if (isGradientFill)
                {
                    dataCon.NegativeBorderColor = Windows.UI.Colors.Red;
                    dataCon.BorderColor = barcolor;
                }

                // Refresh the affected cells
                this.WeltaTro.ActiveGrid.InvalidateCell(deleteRange, true);
            }

            // It ends undo/redo transaction.
            this.WeltaTro.HistoryManager.CommitTransaction();
            // The base command runs after the DataBars transaction has been committed.
            base.OnExecute(parameter);
        }
        #endregion
    }
}

/*
 * Applies a two- or three-color scale conditional format to every selected range of the active
 * sheet, inside one undoable transaction named "ColorScales". The string parameter picks the
 * colors for the lowest, middle and highest values. Each selected range is converted to an Excel
 * address and recorded for history. A matching existing color scale is removed from any group
 * whose address equals it exactly, and a new color scale rule is then added. Whether the middle
 * color has nonzero alpha decides both which existing rule is removed and whether three or two
 * criteria are written.
 */
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO.Implementation.Collections;
using System.Linq;
using XlsIO = Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Specifies ConditionalFormattingColorScalesCommand.
    /// </summary>
    public class ConditionalFormattingColorScalesCommand : ConditionalFormattingCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConditionalFormattingColorScalesCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl">The spreadsheet control.</param>
        /// <param name="commandName">The command name.</param>
        public ConditionalFormattingColorScalesCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        #region Overrides
        /// <summary>
        /// This can execute the specified parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>True if the command can execute.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Defers entirely to the shared conditional formatting check, which refuses when
            // shapes are selected or the active sheet does not allow cell formatting.
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Called when [execute].
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // It starts undo/redo transaction.
            this.WeltaTro.HistoryManager.BeginTransaction("ColorScales");

            // Gets the excel worksheet object.
            XlsIO.IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;

            // Initialize Minimum color
            Windows.UI.Color mincolor = Windows.UI.Color.FromArgb(0, 0, 0, 0);

            // Initialize Middle color
            Windows.UI.Color middlecolor = Windows.UI.Color.FromArgb(0, 0, 0, 0);

            // Initialize Maximum color
            Windows.UI.Color maxcolor = Windows.UI.Color.FromArgb(0, 0, 0, 0);

            // Initialize Green color
            Windows.UI.Color green = Windows.UI.Color.FromArgb(255, 99, 190, 123);

            // Initialize Red color
            Windows.UI.Color red = Windows.UI.Color.FromArgb(255, 248, 105, 107);

            // Initialize Khaki color
            Windows.UI.Color khaki = Windows.UI.Color.FromArgb(255, 255, 239, 156);

            // Initialize LightGoldenrodYellow color
            Windows.UI.Color lightGoldenrodYellow = Windows.UI.Color.FromArgb(255, 255, 235, 132);

            // Initialize GhostWhite color
            Windows.UI.Color ghostWhite = Windows.UI.Color.FromArgb(255, 252, 252, 255);

            // Used as the blue endpoint of the BlueWhiteRed and RedWhiteBlue scales.
            Windows.UI.Color rebeccaPurple = Windows.UI.Color.FromArgb(255, 90, 138, 198);

            // Gets the parameter value
            string cfKey = parameter.ToString();

            // Each key assigns mincolor to the lowest values and maxcolor to the highest; only the
            // first six keys set a middle color. Any key not listed leaves all three colors at
            // alpha 0, so the two-criterion path below writes transparent endpoints. The parameter
            // must not be null, because ToString is called on it above.
            switch (cfKey)
            {
                // Example: this key colors the lowest values red, the midpoint light yellow and
                // the highest green; the middle alpha of 255 later selects the three-criterion
                // path.
                case "GreenYellowRed":
                    mincolor = red;
                    middlecolor = lightGoldenrodYellow;
                    maxcolor = green;
                    break;

                case "RedYellowGreen":
                    mincolor = green;
                    middlecolor = lightGoldenrodYellow;
                    maxcolor = red;
                    break;

                case "GreenWhiteRed":
                    mincolor = red;
                    middlecolor = ghostWhite;
                    maxcolor = green;
                    break;

                case "RedWhiteGreen":
                    mincolor = green;
                    middlecolor = ghostWhite;
                    maxcolor = red;
                    break;

                case "BlueWhiteRed":
                    mincolor = red;
                    middlecolor = ghostWhite;
                    maxcolor = rebeccaPurple;
                    break;

                case "RedWhiteBlue":
                    mincolor = rebeccaPurple;
                    middlecolor = ghostWhite;
                    maxcolor = red;
                    break;

                // From this case on the middle color keeps alpha 0, so these keys produce
                // two-criterion scales.
                case "WhiteRed":
                    mincolor = red;
                    maxcolor = ghostWhite;
                    break;

                case "RedWhite":
                    mincolor = ghostWhite;
                    maxcolor = red;
                    break;

                case "GreenWhite":
                    mincolor = ghostWhite;
                    maxcolor = green;
                    break;

                case "WhiteGreen":
                    mincolor = green;
                    maxcolor = ghostWhite;
                    break;

                case "GreenYellow":
                    mincolor = khaki;
                    maxcolor = green;
                    break;

                case "YellowGreen":
                    mincolor = green;
                    maxcolor = khaki;
                    break;
            }

            // Iterating the loop for multiple selections
            foreach (CellGrid.GridRangeInfo gridRangeInfo in this.WeltaTro.ActiveGrid.SelectedRanges)
            {
                // Remove the existing conditional Formatting
                string excelAddress = GridExcelHelper.ConvertGridRangeToExcelRange(gridRangeInfo, this.WeltaTro.ActiveGrid);
                // The expanded range is used only for repainting at the end of the iteration,
                // while excelAddress drives all matching and formatting.
                var deleteRange = GridExcelHelper.GetExpandRange(gridRangeInfo, this.WeltaTro.ActiveGrid);
                // The worksheet must be the concrete implementation type to reach its groups of
                // conditional formats, each carrying its own address.
                WorksheetConditionalFormats conditionalFormats = (sheet as WorksheetImpl).ConditionalFormats;
                if (this.WeltaTro.HistoryManager.Enabled)
                {
                    // The history entry is built from the range before any rule is removed or
                    // added in this iteration, and only when history is enabled; it joins the
                    // transaction opened above.
                    this.WeltaTro.HistoryManager.Push(new HistoryConditionalFormatCommand(sheet[excelAddress], this.WeltaTro));
                }

                if (conditionalFormats.Count > 0)
                {
                    for (int i = 0; i < conditionalFormats.Count; i++)
                    {
                        ConditionalFormats condition = conditionalFormats[i];
                        // Only a group whose address string equals the selection's address exactly
                        // is touched; a group covering an overlapping but different area is left
                        // as it is.
                        if (condition.Address.Equals(excelAddress))
                        {
                            XlsIO.IConditionalFormat conditionalformat = null;
                            // The color channels are bytes and can't be negative, so this test
                            // reduces to the middle color having nonzero alpha, that is, to one of
                            // the three-color keys having been chosen.
                            if (middlecolor.A > 0 && middlecolor.R >= 0 && middlecolor.G >= 0 && middlecolor.B >= 0)
                            {
                                // For a three-color scale only an existing color scale with
                                // exactly three criteria is picked, so a two-color scale on the
                                // same range is kept.
                                conditionalformat = condition.FirstOrDefault(cf => cf.FormatType.ToString().Equals(XlsIO.ExcelCFType.ColorScale.ToString()) && cf.ColorScale.Criteria.Count == 3);
                            }
                            else
                            {
                                // For a two-color scale the first color scale of any criterion
                                // count is picked, matched by comparing the format type names.
                                conditionalformat = condition.FirstOrDefault(cf => cf.FormatType.ToString().Equals(XlsIO.ExcelCFType.ColorScale.ToString()));
                            }

                            if (conditionalformat != null)
                            {
                                // At most one rule is removed from each matching group per
                                // execution.
                                condition.Remove(conditionalformat);
                            }
                        }
                    }
                }

                // Apply the conditional Formatting
                XlsIO.IConditionalFormats condi = sheet.Range[excelAddress].ConditionalFormats;
                // When the helper finds no group for the address, a condition is added through the
                // range's own collection and the group is fetched again, its last entry being the
                // new rule; otherwise the condition is appended to the existing group directly.
                ConditionalFormats conditionalFormat = GridExcelHelper.GetConditionalFormats(sheet.Range[excelAddress]);
                XlsIO.IConditionalFormat conditionalformat1;
                if (conditionalFormat == null)
                {
                    condi.AddCondition();
                    conditionalFormat = GridExcelHelper.GetConditionalFormats(sheet.Range[excelAddress]);
                    conditionalformat1 = conditionalFormat[conditionalFormat.Count - 1];
                }
                else
                {
                    conditionalformat1 = conditionalFormat.AddCondition();
                }

                // Both branches above leave conditionalformat1 as the freshly added rule, which
                // becomes a color scale here before its criteria are written.
                conditionalformat1.FormatType = XlsIO.ExcelCFType.ColorScale;

                if (middlecolor.A > 0 && middlecolor.R >= 0 && middlecolor.G >= 0 && middlecolor.B >= 0)
                {
                    // Criteria run from low to high: index 0 takes mincolor, index 1 the middle
                    // color and index 2 maxcolor.
                    conditionalformat1.ColorScale.SetConditionCount(3);
                    conditionalformat1.ColorScale.Criteria[0].FormatColorRGB = mincolor;
                    conditionalformat1.ColorScale.Criteria[1].FormatColorRGB = middlecolor;
                    conditionalformat1.ColorScale.Criteria[2].FormatColorRGB = maxcolor;
                }
                else
                {
                    // Two criteria: index 0 colors the lowest value and index 1 the highest.
                    conditionalformat1.ColorScale.SetConditionCount(2);
                    conditionalformat1.ColorScale.Criteria[0].FormatColorRGB = mincolor;
                    conditionalformat1.ColorScale.Criteria[1].FormatColorRGB = maxcolor;
                }

                // Refresh the affected cells
                this.WeltaTro.ActiveGrid.InvalidateCell(deleteRange, true);
            }

            // It ends undo/redo transaction.
            this.WeltaTro.HistoryManager.CommitTransaction();
            // The base command runs only after the transaction has been committed.
            base.OnExecute(parameter);
        }
        #endregion
    }
}

/*
 * Applies a color-scale conditional format to each selected range of the active worksheet,
 * choosing two or three colors from a preset name passed as the parameter. For each range it
 * pushes a history entry and removes an existing color-scale rule from any worksheet format
 * collection whose address equals the range's address. It then adds a new color-scale rule and
 * repaints the cells. All ranges share one "ColorScales" history transaction that is committed
 * after the loop, and the base OnExecute runs last.
 */
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO.Implementation.Collections;
using System.Linq;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    public class ConditionalFormattingColorScalesCommand : ConditionalFormattingCommand
    {
        public ConditionalFormattingColorScalesCommand(Spreadsheet spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            // The transaction opens before any range is touched, so every per-range history push
            // below falls inside it.
            this.WeltaTro.HistoryManager.BeginTransaction("ColorScales");
            XlsIO.IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
            // All three start fully transparent (alpha 0). An unrecognized preset name leaves them
            // so, and that yields a two-criteria scale with transparent colors, because the alpha
            // of second decides the criteria count.
            System.Drawing.Color first = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            System.Drawing.Color second = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            System.Drawing.Color third = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            // Fixed preset colors with full alpha; the switch below assigns them to the first,
            // middle and last criteria by preset name exactly as written.
            System.Drawing.Color red = System.Drawing.Color.FromArgb(255, 99, 190, 123);
            System.Drawing.Color green = System.Drawing.Color.FromArgb(255, 248, 105, 107);
            System.Drawing.Color yellow = System.Drawing.Color.FromArgb(255, 255, 239, 156);
            System.Drawing.Color white = System.Drawing.Color.FromArgb(255, 255, 235, 132);
            System.Drawing.Color white2 = System.Drawing.Color.FromArgb(255, 252, 252, 255);
            System.Drawing.Color blue = System.Drawing.Color.FromArgb(255, 90, 138, 198);
            switch (parameter.ToString())
            {
                case "GreenYellowRed":
                    first = green;
                    second = white;
                    third = red;
                    break;

                case "RedYellowGreen":
                    first = red;
                    second = white;
                    third = green;
                    break;

                case "RedWhiteBlue":
                    first = blue;
                    second = white2;
                    third = green;
                    break;

                case "BlueWhiteRed":
                    first = green;
                    second = white2;
                    third = blue;
                    break;

                case "GreenWhiteRed":
                    first = green;
                    second = white2;
                    third = red;
                    break;

                case "RedWhiteGreen":
                    first = red;
                    second = white2;
                    third = green;
                    break;

                // The two-color presets set second back to alpha 0, which later selects the
                // two-criteria branch.
                case "WhiteRed":
                    first = green;
                    second = System.Drawing.Color.FromArgb(0, 0, 0, 0);
                    third = white2;
                    break;

                case "RedWhite":
                    first = white2;
                    second = System.Drawing.Color.FromArgb(0, 0, 0, 0);
                    third = green;
                    break;

                case "GreenWhite":
                    first = white2;
                    second = System.Drawing.Color.FromArgb(0, 0, 0, 0);
                    third = red;
                    break;

                case "WhiteGreen":
                    first = red;
                    second = System.Drawing.Color.FromArgb(0, 0, 0, 0);
                    third = white2;
                    break;

                case "GreenYellow":
                    first = yellow;
                    second = System.Drawing.Color.FromArgb(0, 0, 0, 0);
                    third = red;
                    break;

                case "YellowGreen":
                    first = red;
                    second = System.Drawing.Color.FromArgb(0, 0, 0, 0);
                    third = yellow;
                    break;
            }
            foreach (GridRangeInfo range in this.WeltaTro.ActiveGrid.SelectedRanges)
            {
                // addressStr comes from the unexpanded selection range and is used for matching
                // and adding rules, while expandRange is used only for repainting.
                string addressStr = GridExcelHelper.ConvertGridRangeToExcelRange(range, this.WeltaTro.ActiveGrid);
                GridRangeInfo expandRange = GridExcelHelper.GetExpandRange(range, this.WeltaTro.ActiveGrid);
                // The cast to the implementation type gives access to the sheet-wide list of
                // format collections, each with its own address string.
                WorksheetConditionalFormats worksheetCondFmts = ((WorksheetImpl)sheet).ConditionalFormats;
                if (WeltaTro.HistoryManager.Enabled)
                {
                    this.WeltaTro.HistoryManager.Push(new HistoryConditionalFormatCommand(sheet[addressStr], this.WeltaTro));
                }
                if (worksheetCondFmts.Count > 0)
                {
                    for (int i = 0; i < worksheetCondFmts.Count; i++)
                    {
                        ConditionalFormats condFmt = worksheetCondFmts[i];
                        // Only a collection whose address string exactly equals this range's
                        // address is examined; a collection with an overlapping but different
                        // address is left as it is.
                        if (condFmt.Address.Equals(addressStr))
                        {
                            IConditionalFormat cfAlreadyExist = null;
                            int itemExist;
                            // itemExist is 1 for three-color presets and 0 otherwise. For example,
                            // GreenYellowRed sets second to the variable white with alpha 255, so
                            // only a color scale with three criteria is looked for, while WhiteRed
                            // leaves second at alpha 0 and matches any color scale.
                            if (second.A > 0 && second.R >= 0 && second.G >= 0 && second.B >= 0)
                            {
                                itemExist = 1;
                            }
                            else
                            {
                                itemExist = 0;
                            }
                            if (itemExist != 0)
                            {
                                cfAlreadyExist = condFmt.FirstOrDefault(cf => cf.FormatType == ExcelCFType.ColorScale && cf.ColorScale.Criteria.Count == 3);
                            }
                            else
                            {
                                cfAlreadyExist = condFmt.FirstOrDefault(cf => cf.FormatType == ExcelCFType.ColorScale);
                            }

                            if (cfAlreadyExist != null)
                            {
                                // FirstOrDefault means at most one color-scale rule is removed per
                                // matching collection before the new one is added.
                                condFmt.Remove(cfAlreadyExist);
                            }
                        }
                    }
                }
                IConditionalFormats condition = sheet.Range[addressStr].ConditionalFormats;
                // When GetConditionalFormats yields null, AddCondition on the range interface
                // creates the rule, the lookup is repeated, and the new rule is taken as the
                // collection's last item. Otherwise AddCondition appends the rule to the
                // collection that was found.
                ConditionalFormats conditionalFormat = GridExcelHelper.GetConditionalFormats(sheet.Range[addressStr]);
                IConditionalFormat fCondition = null;
                if (conditionalFormat == null)
                {
                    condition.AddCondition();
                    conditionalFormat = GridExcelHelper.GetConditionalFormats(sheet.Range[addressStr]);
                    fCondition = conditionalFormat[conditionalFormat.Count - 1];
                }
                else
                    fCondition = conditionalFormat.AddCondition();
                fCondition.FormatType = ExcelCFType.ColorScale;
                // This is the same test as itemExist. Three criteria receive first, second and
                // third in order, and two criteria receive first and third, skipping second.
                if (second.A > 0 && second.R >= 0 && second.G >= 0 && second.B >= 0)
                {
                    fCondition.ColorScale.SetConditionCount(3);
                    fCondition.ColorScale.Criteria[0].FormatColorRGB = first;
                    fCondition.ColorScale.Criteria[1].FormatColorRGB = second;
                    fCondition.ColorScale.Criteria[2].FormatColorRGB = third;
                }
                else
                {
                    fCondition.ColorScale.SetConditionCount(2);
                    fCondition.ColorScale.Criteria[0].FormatColorRGB = first;
                    fCondition.ColorScale.Criteria[1].FormatColorRGB = third;
                }
                // Repaints the expanded range rather than the raw selection range that was used
                // for the address.
                this.WeltaTro.ActiveGrid.InvalidateCell(expandRange, true);
            }
            this.WeltaTro.HistoryManager.CommitTransaction();
            base.OnExecute(parameter);
        }
    }
}

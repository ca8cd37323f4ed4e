/*
 * Applies a data-bar conditional format to each selected range of the active worksheet, with a bar
 * color and a gradient or solid fill chosen by a preset name. For each range it pushes a history
 * entry and removes the first data-bar rule from any worksheet format collection with the same
 * address. It then adds a new data bar with automatic minimum and maximum points and repaints the
 * cells. One "DataBars" transaction spans all ranges and is committed before the base OnExecute
 * runs.
 */
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO.Implementation.Collections;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using System;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    public class ConditionalFormattingDataBarsCommand : ConditionalFormattingCommand
    {
        public ConditionalFormattingDataBarsCommand(Spreadsheet spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            this.WeltaTro.HistoryManager.BeginTransaction("DataBars");
            XlsIO.IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
            // The defaults are transparent and solid, so an unrecognized preset name adds a solid
            // bar whose color has alpha 0.
            System.Drawing.Color barColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            bool hasGradientFill = false;
            switch (parameter.ToString())
            {
                // Each Gradient preset uses the same RGB value as the Solid preset of the same
                // color name; only hasGradientFill differs between them.
                case "GradientBlue":
                    hasGradientFill = true;
                    barColor = System.Drawing.Color.FromArgb(255, 99, 142, 198);
                    break;

                case "GradientGreen":
                    hasGradientFill = true;
                    barColor = System.Drawing.Color.FromArgb(255, 99, 195, 132);
                    break;

                case "GradientRed":
                    hasGradientFill = true;
                    barColor = System.Drawing.Color.FromArgb(255, 255, 85, 90);
                    break;

                case "GradientYellow":
                    hasGradientFill = true;
                    barColor = System.Drawing.Color.FromArgb(255, 255, 182, 40);
                    break;

                case "GradientPurple":
                    hasGradientFill = true;
                    barColor = System.Drawing.Color.FromArgb(255, 214, 0, 123);
                    break;

                case "GradientLightBlue":
                    hasGradientFill = true;
                    barColor = System.Drawing.Color.FromArgb(255, 0, 138, 239);
                    break;

                case "SolidBlue":
                    barColor = System.Drawing.Color.FromArgb(255, 99, 142, 198);
                    break;

                case "SolidGreen":
                    barColor = System.Drawing.Color.FromArgb(255, 99, 195, 132);
                    break;

                case "SolidRed":
                    barColor = System.Drawing.Color.FromArgb(255, 255, 85, 90);
                    break;

                case "SolidYellow":
                    barColor = System.Drawing.Color.FromArgb(255, 255, 182, 40);
                    break;

                case "SolidPurple":
                    barColor = System.Drawing.Color.FromArgb(255, 214, 0, 123);
                    break;

                case "SolidLightBlue":
                    barColor = System.Drawing.Color.FromArgb(255, 0, 138, 239);
                    break;
            }
            foreach (GridRangeInfo range in this.WeltaTro.ActiveGrid.SelectedRanges)
            {
                // The address comes from the unexpanded range and is used for matching and adding
                // rules; expandRange is used only for repainting.
                string addressStr = GridExcelHelper.ConvertGridRangeToExcelRange(range, this.WeltaTro.ActiveGrid);
                GridRangeInfo expandRange = GridExcelHelper.GetExpandRange(range, this.WeltaTro.ActiveGrid);
                WorksheetConditionalFormats worksheetCondFmts = ((WorksheetImpl)sheet).ConditionalFormats;
                if (WeltaTro.HistoryManager.Enabled)
                {
                    // Pushed before any rule is removed or added, so the entry is built from the
                    // range in its prior state; skipped when history is disabled.
                    this.WeltaTro.HistoryManager.Push(new HistoryConditionalFormatCommand(sheet[addressStr], this.WeltaTro));
                }
                if (worksheetCondFmts.Count > 0)
                {
                    for (int i = 0; i < worksheetCondFmts.Count; i++)
                    {
                        ConditionalFormats condFmt = worksheetCondFmts[i];
                        // Only collections whose address string exactly equals this range's
                        // address are searched.
                        if (condFmt.Address.Equals(addressStr))
                        {
                            // Only the first data bar in each matching collection is removed, and
                            // the break ends the foreach right after the collection has been
                            // changed.
                            foreach (IConditionalFormat cfIterator in condFmt)
                            {
                                if (cfIterator.FormatType == ExcelCFType.DataBar && cfIterator.DataBar != null)
                                {
                                    condFmt.Remove(cfIterator);
                                    break;
                                }
                            }
                        }
                    }
                }
                // When no collection exists for the range, AddCondition on the range interface
                // creates the rule and it is fetched as the last item; otherwise AddCondition
                // appends it to the found collection.
                ConditionalFormats conditionalFormat = GridExcelHelper.GetConditionalFormats(sheet.Range[addressStr]);
                IConditionalFormats condition = sheet.Range[addressStr].ConditionalFormats;
                IConditionalFormat fCondition = null;
                if (conditionalFormat == null)
                {
                    condition.AddCondition();
                    conditionalFormat = GridExcelHelper.GetConditionalFormats(sheet.Range[addressStr]);
                    fCondition = conditionalFormat[conditionalFormat.Count - 1];
                }
                else
                    fCondition = conditionalFormat.AddCondition();

                fCondition.FormatType = ExcelCFType.DataBar;
                IDataBar fCondDataBar = fCondition.DataBar;
                // Both end points are Automatic with null values, so no fixed thresholds are given
                // for the bar's length.
                fCondDataBar.MinPoint.Type = ConditionValueType.Automatic;
                fCondDataBar.MinPoint.Value = null;
                fCondDataBar.MaxPoint.Type = ConditionValueType.Automatic;
                fCondDataBar.MaxPoint.Value = null;
                fCondDataBar.ShowValue = true;
                fCondDataBar.HasGradientFill = hasGradientFill;
                fCondDataBar.BarColor = barColor;
                // Negative values always fill with Color.Red. Border colors are set only for
                // gradient bars, so solid bars keep whatever border settings the new rule starts
                // with.
                fCondDataBar.NegativeFillColor = System.Drawing.Color.Red;
                if (hasGradientFill)
                {
                    fCondDataBar.NegativeBorderColor = System.Drawing.Color.Red;
                    fCondDataBar.BorderColor = barColor;
                }
                // Repaints the expanded range after the new rule is in place.
                this.WeltaTro.ActiveGrid.InvalidateCell(expandRange, true);
            }
            this.WeltaTro.HistoryManager.CommitTransaction();
            base.OnExecute(parameter);
        }
    }
}

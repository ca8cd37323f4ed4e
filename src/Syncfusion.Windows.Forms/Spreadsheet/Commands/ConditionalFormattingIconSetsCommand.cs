/*
 * Applies an icon-set conditional format to each selected range of the active worksheet, with the
 * icon set chosen by an ExcelIconSetType passed as the parameter. For each range it pushes a
 * history entry and checks worksheet format collections with the same address for an icon-set rule
 * with the same number of icons, removing that rule when its icon type differs. It then appends a
 * new icon-set rule and repaints the cells. One "IconSets" transaction spans all ranges, and the
 * base OnExecute runs after it is committed.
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
    public class ConditionalFormattingIconSetsCommand : ConditionalFormattingCommand
    {
        public ConditionalFormattingIconSetsCommand(Spreadsheet spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            this.WeltaTro.HistoryManager.BeginTransaction("IconSets");
            XlsIO.IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
            // Used when the parameter's value matches none of the cases; every listed case copies
            // the parameter's value unchanged.
            XlsIO.ExcelIconSetType iconType = XlsIO.ExcelIconSetType.ThreeTrafficLights2;
            // The parameter must unbox to ExcelIconSetType; a value of another boxed type, such as
            // a string, makes this cast throw InvalidCastException.
            XlsIO.ExcelIconSetType type = (XlsIO.ExcelIconSetType)parameter;
            switch (type)
            {
                case XlsIO.ExcelIconSetType.ThreeArrows:
                    iconType = XlsIO.ExcelIconSetType.ThreeArrows;
                    break;

                case XlsIO.ExcelIconSetType.ThreeArrowsGray:
                    iconType = XlsIO.ExcelIconSetType.ThreeArrowsGray;
                    break;

                case XlsIO.ExcelIconSetType.ThreeFlags:
                    iconType = XlsIO.ExcelIconSetType.ThreeFlags;
                    break;

                case XlsIO.ExcelIconSetType.ThreeSigns:
                    iconType = XlsIO.ExcelIconSetType.ThreeSigns;
                    break;

                case XlsIO.ExcelIconSetType.ThreeSymbols:
                    iconType = XlsIO.ExcelIconSetType.ThreeSymbols;
                    break;

                case XlsIO.ExcelIconSetType.ThreeSymbols2:
                    iconType = XlsIO.ExcelIconSetType.ThreeSymbols2;
                    break;

                case XlsIO.ExcelIconSetType.ThreeTrafficLights1:
                    iconType = XlsIO.ExcelIconSetType.ThreeTrafficLights1;
                    break;

                case XlsIO.ExcelIconSetType.ThreeTrafficLights2:
                    iconType = XlsIO.ExcelIconSetType.ThreeTrafficLights2;
                    break;

                case XlsIO.ExcelIconSetType.FourArrows:
                    iconType = XlsIO.ExcelIconSetType.FourArrows;
                    break;

                case XlsIO.ExcelIconSetType.FourArrowsGray:
                    iconType = XlsIO.ExcelIconSetType.FourArrowsGray;
                    break;

                case XlsIO.ExcelIconSetType.FourRating:
                    iconType = XlsIO.ExcelIconSetType.FourRating;
                    break;

                case XlsIO.ExcelIconSetType.FourRedToBlack:
                    iconType = XlsIO.ExcelIconSetType.FourRedToBlack;
                    break;

                case XlsIO.ExcelIconSetType.FourTrafficLights:
                    iconType = XlsIO.ExcelIconSetType.FourTrafficLights;
                    break;

                case XlsIO.ExcelIconSetType.FiveArrows:
                    iconType = XlsIO.ExcelIconSetType.FiveArrows;
                    break;

                case XlsIO.ExcelIconSetType.FiveArrowsGray:
                    iconType = XlsIO.ExcelIconSetType.FiveArrowsGray;
                    break;

                case XlsIO.ExcelIconSetType.FiveQuarters:
                    iconType = XlsIO.ExcelIconSetType.FiveQuarters;
                    break;

                case XlsIO.ExcelIconSetType.FiveRating:
                    iconType = XlsIO.ExcelIconSetType.FiveRating;
                    break;
            }
            foreach (GridRangeInfo range in this.WeltaTro.ActiveGrid.SelectedRanges)
            {
                // The address comes from the unexpanded range, while expandRange is used only for
                // repainting.
                string addressStr = GridExcelHelper.ConvertGridRangeToExcelRange(range, this.WeltaTro.ActiveGrid);
                GridRangeInfo expandRange = GridExcelHelper.GetExpandRange(range, this.WeltaTro.ActiveGrid);
                WorksheetConditionalFormats worksheetCondFmts = ((WorksheetImpl)sheet).ConditionalFormats;
                // The history entry is pushed before the range's rules change; it is skipped when
                // history is disabled.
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
                        // address is examined.
                        if (condFmt.Address.Equals(addressStr))
                        {
                            IConditionalFormat cfAlreadyExist = null;
                            bool hasIconSet3 = false;
                            bool hasIconSet5 = false;
                            // The target is classified by icon count: five-icon types set
                            // hasIconSet5, four-icon types set hasIconSet3, and all remaining
                            // types fall through to the three-icon search.
                            if (iconType == ExcelIconSetType.FiveArrows || iconType == ExcelIconSetType.FiveArrowsGray || iconType == ExcelIconSetType.FiveQuarters || iconType == ExcelIconSetType.FiveRating)
                            {
                                hasIconSet5 = true;
                            }
                            else if (iconType == ExcelIconSetType.FourArrows || iconType == ExcelIconSetType.FourArrowsGray || iconType == ExcelIconSetType.FourRating || iconType == ExcelIconSetType.FourRedToBlack || iconType == ExcelIconSetType.FourTrafficLights)
                            {
                                hasIconSet3 = true;
                            }
                            // For example, FourRating sets hasIconSet3, so the search picks the
                            // first icon-set rule with four criteria. ThreeFlags sets neither flag
                            // and so matches a rule with three criteria.
                            if (hasIconSet5)
                            {
                                cfAlreadyExist = condFmt.FirstOrDefault(cf => cf.FormatType == ExcelCFType.IconSet && cf.IconSet.IconCriteria.Count == 5);
                            }
                            else if (hasIconSet3)
                            {
                                cfAlreadyExist = condFmt.FirstOrDefault(cf => cf.FormatType == ExcelCFType.IconSet && cf.IconSet.IconCriteria.Count == 4);
                            }
                            else
                            {
                                cfAlreadyExist = condFmt.FirstOrDefault(cf => cf.FormatType == ExcelCFType.IconSet && cf.IconSet.IconCriteria.Count == 3);
                            }
                            // The found rule is removed only when its icon type differs from
                            // iconType; a rule with the same icon type stays in place.
                            if (cfAlreadyExist != null && cfAlreadyExist.IconSet.IconSet != iconType)
                            {
                                condFmt.Remove(cfAlreadyExist);
                            }
                        }
                    }
                }
                IConditionalFormats condition = sheet.Range[addressStr].ConditionalFormats;
                // When GetConditionalFormats yields null, AddCondition on the range creates the
                // rule and it is taken as the last item; otherwise the rule is appended to the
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
                fCondition.FormatType = ExcelCFType.IconSet;
                // Only the icon type is set; the criteria are left as the new rule provides them.
                fCondition.IconSet.IconSet = iconType;
                this.WeltaTro.ActiveGrid.InvalidateCell(expandRange, true);
            }
            this.WeltaTro.HistoryManager.CommitTransaction();
            base.OnExecute(parameter);
        }
    }
}

/*
 * Applies an icon set conditional format to every selected range of the active sheet, inside one
 * undoable transaction named "IconSets". The parameter is an icon set type, which is mapped to the
 * type to apply, with ThreeTrafficLights2 as the fallback. For each selection a history entry is
 * pushed, and any group whose address matches exactly is searched for an existing icon set with
 * the same number of icons. That icon set is removed only when its type differs. A new icon set
 * rule is then added and the range repainted, and the transaction is committed at the end.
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
    /// Specifies ConditionalFormattingIconSetsCommand.
    /// </summary>
    public class ConditionalFormattingIconSetsCommand : ConditionalFormattingCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConditionalFormattingIconSetsCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl">Weltatro control.</param>
        /// <param name="commandName">Name of the command.</param>
        public ConditionalFormattingIconSetsCommand(WeltaTro spreadsheetControl, string commandName) 
            : base(spreadsheetControl, commandName)
        {

        }

        #region Overrides
        /// <summary>
        /// It specifies whether command can execute or not.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>True if the command can execute.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Relies on the shared check, which refuses when shapes are selected or the sheet
            // forbids cell formatting.
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Called when [execute].
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // Its start undo/redo transaction.
            this.WeltaTro.HistoryManager.BeginTransaction("IconSets");

            // Gets the excel worksheet object.
            XlsIO.IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;

            // initializes the threeTrafficLights2 icon set type
            XlsIO.ExcelIconSetType icontype = XlsIO.ExcelIconSetType.ThreeTrafficLights2;

            // The parameter must be a boxed ExcelIconSetType; any other object type makes this
            // unboxing cast throw before the transaction's work begins.
            XlsIO.ExcelIconSetType cftype = (XlsIO.ExcelIconSetType)parameter;

            // Each listed type maps to itself; a value not listed keeps the ThreeTrafficLights2
            // default set above.
            switch (cftype)
            {
                case XlsIO.ExcelIconSetType.ThreeArrows:
                    icontype = XlsIO.ExcelIconSetType.ThreeArrows;
                    break;

                case XlsIO.ExcelIconSetType.ThreeArrowsGray:
                    icontype = XlsIO.ExcelIconSetType.ThreeArrowsGray;
                    break;

                case XlsIO.ExcelIconSetType.ThreeFlags:
                    icontype = XlsIO.ExcelIconSetType.ThreeFlags;
                    break;

                case XlsIO.ExcelIconSetType.ThreeSigns:
                    icontype = XlsIO.ExcelIconSetType.ThreeSigns;
                    break;

                case XlsIO.ExcelIconSetType.ThreeSymbols:
                    icontype = XlsIO.ExcelIconSetType.ThreeSymbols;
                    break;

                case XlsIO.ExcelIconSetType.ThreeSymbols2:
                    icontype = XlsIO.ExcelIconSetType.ThreeSymbols2;
                    break;

                case XlsIO.ExcelIconSetType.ThreeTrafficLights1:
                    icontype = XlsIO.ExcelIconSetType.ThreeTrafficLights1;
                    break;

                case XlsIO.ExcelIconSetType.ThreeTrafficLights2:
                    icontype = XlsIO.ExcelIconSetType.ThreeTrafficLights2;
                    break;

                case XlsIO.ExcelIconSetType.FourArrows:
                    icontype = XlsIO.ExcelIconSetType.FourArrows;
                    break;

                case XlsIO.ExcelIconSetType.FourArrowsGray:
                    icontype = XlsIO.ExcelIconSetType.FourArrowsGray;
                    break;

                case XlsIO.ExcelIconSetType.FourRating:
                    icontype = XlsIO.ExcelIconSetType.FourRating;
                    break;

                case XlsIO.ExcelIconSetType.FourRedToBlack:
                    icontype = XlsIO.ExcelIconSetType.FourRedToBlack;
                    break;

                case XlsIO.ExcelIconSetType.FourTrafficLights:
                    icontype = XlsIO.ExcelIconSetType.FourTrafficLights;
                    break;

                case XlsIO.ExcelIconSetType.FiveArrows:
                    icontype = XlsIO.ExcelIconSetType.FiveArrows;
                    break;

                case XlsIO.ExcelIconSetType.FiveArrowsGray:
                    icontype = XlsIO.ExcelIconSetType.FiveArrowsGray;
                    break;

                case XlsIO.ExcelIconSetType.FiveQuarters:
                    icontype = XlsIO.ExcelIconSetType.FiveQuarters;
                    break;

                case XlsIO.ExcelIconSetType.FiveRating:
                    icontype = XlsIO.ExcelIconSetType.FiveRating;
                    break;
            }

            // Iterating the loop for multiple selections
            foreach (CellGrid.GridRangeInfo gridRangeInfo in this.WeltaTro.ActiveGrid.SelectedRanges)
            {
                // Remove the existing conditional Formatting
                string excelAddress = GridExcelHelper.ConvertGridRangeToExcelRange(gridRangeInfo, this.WeltaTro.ActiveGrid);
                // The expanded range is used only to repaint the cells after this iteration's
                // changes.
                var deleteRange = GridExcelHelper.GetExpandRange(gridRangeInfo, this.WeltaTro.ActiveGrid);
                WorksheetConditionalFormats conditionalFormats = (sheet as WorksheetImpl).ConditionalFormats;
                if (this.WeltaTro.HistoryManager.Enabled)
                {
                    // Pushed before any removal or addition, and only when history is enabled, so
                    // the entry is built from the range as it stood.
                    this.WeltaTro.HistoryManager.Push(new HistoryConditionalFormatCommand(sheet[excelAddress], this.WeltaTro));
                }

                if (conditionalFormats.Count > 0)
                {
                    for (int i = 0; i < conditionalFormats.Count; i++)
                    {
                        ConditionalFormats condition = conditionalFormats[i];
                        // Only a group whose address string equals the selection's address exactly
                        // is examined.
                        if (condition.Address.Equals(excelAddress))
                        {
                            XlsIO.IConditionalFormat conditionalformat = null;
                            bool isFiveIconset = false;
                            bool isFourIconset = false;
                            // The chosen type is classed by its icon count: four types have five
                            // icons, five types have four, and every other type is treated as
                            // three.
                            if (icontype == XlsIO.ExcelIconSetType.FiveArrows || icontype == XlsIO.ExcelIconSetType.FiveArrowsGray ||
                                icontype == XlsIO.ExcelIconSetType.FiveQuarters || icontype == XlsIO.ExcelIconSetType.FiveRating)
                            {
                                isFiveIconset = true;
                            }
                            else if (icontype == XlsIO.ExcelIconSetType.FourArrows || icontype == XlsIO.ExcelIconSetType.FourArrowsGray ||
                                icontype == XlsIO.ExcelIconSetType.FourRating || icontype == XlsIO.ExcelIconSetType.FourRedToBlack ||
                                icontype == XlsIO.ExcelIconSetType.FourTrafficLights)
                            {
                                isFourIconset = true;
                            }

                            // The lookup matches an existing icon set by criteria count, so an
                            // icon set with a different number of icons is never removed. Example:
                            // choosing FourRating over an existing ThreeArrows finds no
                            // four-criterion rule, so ThreeArrows stays and FourRating is added
                            // beside it.
                            if (isFiveIconset)
                            {
                                conditionalformat = condition.FirstOrDefault(cf => cf.FormatType.ToString().Equals(XlsIO.ExcelCFType.IconSet.ToString()) && cf.IconSet.IconCriteria.Count == 5);
                            }
                            else if (isFourIconset)
                            {
                                conditionalformat = condition.FirstOrDefault(cf => cf.FormatType.ToString().Equals(XlsIO.ExcelCFType.IconSet.ToString()) && cf.IconSet.IconCriteria.Count == 4);
                            }
                            else
                            {
                                conditionalformat = condition.FirstOrDefault(cf => cf.FormatType.ToString().Equals(XlsIO.ExcelCFType.IconSet.ToString()) && cf.IconSet.IconCriteria.Count == 3);
                            }

                            // An existing icon set of the same count is removed only when its type
                            // differs; a rule of the very same type is kept, and the steps below
                            // still add a new rule.
                            if (conditionalformat != null && conditionalformat.IconSet.IconSet != icontype)
                            {
                                condition.Remove(conditionalformat);
                            }
                        }
                    }
                }

                XlsIO.IConditionalFormats con_formats = sheet.Range[excelAddress].ConditionalFormats;
                ConditionalFormats conditionalFormat = GridExcelHelper.GetConditionalFormats(sheet.Range[excelAddress]);
                XlsIO.IConditionalFormat conditionalformat1;
                // With no group for the address, a condition is added through the range's
                // collection and the refetched group's last entry is taken; otherwise the existing
                // group's AddCondition returns the new rule.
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
                
                conditionalformat1.FormatType = XlsIO.ExcelCFType.IconSet;
                // The rule becomes an icon set first, then receives the type chosen by the switch.
                conditionalformat1.IconSet.IconSet = icontype;

                // Refresh the affected cells
                this.WeltaTro.ActiveGrid.InvalidateCell(deleteRange, true);
            }

            // It ends undo/redo transaction.
            this.WeltaTro.HistoryManager.CommitTransaction();
            // The base command runs only after the IconSets transaction is committed.
            base.OnExecute(parameter);
        }
        #endregion
    }
}

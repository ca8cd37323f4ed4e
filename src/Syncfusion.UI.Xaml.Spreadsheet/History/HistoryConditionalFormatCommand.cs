/*
 * Snapshots and restores all conditional formats of a range for undo and redo. The constructor
 * stores a clone of the range's conditional-format collection, or nothing when it has none.
 * Execute pushes a fresh snapshot of the current formats onto the opposite stack, then clears the
 * range's formats and rebuilds one new condition per saved one. Fields are copied through a helper
 * chosen by the condition's kind: data bar, icon set, colour scale, or otherwise a highlight rule.
 * The grid is then invalidated over the range, and the base class refreshes the current cell.
 */
using System.Windows;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation.Collections;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
	public class HistoryConditionalFormatCommand : HistoryCommand
    {
        /// <summary>
        /// Holds the cloned ConditionalFormats collection, typed as object and cast back when
        /// rebuilding. Null means the range had no formats, so restoring leaves the range cleared.
        /// </summary>
        private object ConditionalFormats { get; set; }

        public HistoryConditionalFormatCommand(IRange range, WeltaTro weltaTro)
        {
            Range = range;
            this.WeltaTro = weltaTro;
            ConditionalFormats conditions = GridExcelHelper.GetConditionalFormats(range);
            if (conditions != null)
                ConditionalFormats = (conditions.Clone(conditions) as ConditionalFormats);
        }

        private void UpdateConditionalFormats()
        {            
            IConditionalFormat condition1 = null;
            // Clearing comes first so the rebuilt list replaces the current one instead of adding
            // to it. It also runs when the snapshot is null, which is how an empty snapshot is
            // restored.
            Range.Clear(ExcelClearOptions.ClearConditionalFormats);
            if (this.ConditionalFormats == null)
                return;
            ConditionalFormats conditions = GridExcelHelper.GetConditionalFormats(Range);    
            foreach (IConditionalFormat condition in (this.ConditionalFormats as ConditionalFormats))
	        {
                // When the range has no collection yet, the first condition is added through
                // Range.ConditionalFormats, and the collection is fetched again to take its last
                // entry. Later iterations find conditions non-null and add to it directly.
                if (conditions == null)
                {
                    Range.ConditionalFormats.AddCondition();
                    conditions = GridExcelHelper.GetConditionalFormats(Range);
                    condition1 = conditions[conditions.Count - 1];
                }
                else
                {
                    condition1 = conditions.AddCondition();      
                }
                // The checks run in this order, so a saved condition with a DataBar goes to
                // UpdateDataBars even if its IconSet or ColorScale is also set.
                if (condition.DataBar != null)
                {
                    this.UpdateDataBars(condition1, condition);
                }
                else if (condition.IconSet != null)
                {                   
                    this.UpdateIconSets(condition1, condition);                         
                }
                else if (condition.ColorScale != null)
                {
                    this.UpdateColorScales(condition1, condition);
                }
                else
                {
                    this.UpdateHightlightCellsRules(condition1, condition);
                }
	        }
        }

        /// <summary>
        /// Copies a highlight rule field by field. SecondFormula is copied only for Between and
        /// NotBetween, and TimePeriodType only when the type is TimePeriod. For example, a
        /// GreaterThan rule gets only FirstFormula.
        /// </summary>
        private void UpdateHightlightCellsRules(IConditionalFormat condition1, IConditionalFormat condition)
        {
            condition1.FirstFormula = condition.FirstFormula;
            condition1.FontColor = condition.FontColor;
            condition1.FormatType = condition.FormatType;
            condition1.Color = condition.Color;
            condition1.BackColor = condition.BackColor;
            condition1.Operator = condition.Operator;
            if (condition.Operator == ExcelComparisonOperator.Between || condition.Operator == ExcelComparisonOperator.NotBetween)
                condition1.SecondFormula = condition.SecondFormula;
            if (condition.FormatType == ExcelCFType.TimePeriod)
                condition1.TimePeriodType = condition.TimePeriodType;
            condition1.TopBorderStyle = condition.TopBorderStyle;
            condition1.BottomBorderStyle = condition.BottomBorderStyle;
            condition1.LeftBorderStyle = condition.LeftBorderStyle;
            condition1.RightBorderStyle = condition.RightBorderStyle;
            condition1.TopBorderColor = condition.TopBorderColor;
            condition1.LeftBorderColor = condition.LeftBorderColor;
            condition1.RightBorderColor = condition.RightBorderColor;
            condition1.BottomBorderColor = condition.BottomBorderColor;
        }

        private void UpdateDataBars(IConditionalFormat condition1, IConditionalFormat condition)
        {
            // The type is set to DataBar before any DataBar member of the new condition is
            // written. The max and min points are each copied as operator, type and value.
            condition1.FormatType = ExcelCFType.DataBar;
            condition1.DataBar.BarAxisColor = condition.DataBar.BarAxisColor;
            condition1.DataBar.BarColor = condition.DataBar.BarColor;
            condition1.DataBar.DataBarAxisPosition = condition.DataBar.DataBarAxisPosition;
            condition1.DataBar.DataBarDirection = condition.DataBar.DataBarDirection;
            condition1.DataBar.HasGradientFill = condition.DataBar.HasGradientFill;
            condition1.DataBar.MaxPoint.Operator = condition.DataBar.MaxPoint.Operator;
            condition1.DataBar.MaxPoint.Type = condition.DataBar.MaxPoint.Type;
            condition1.DataBar.MaxPoint.Value = condition.DataBar.MaxPoint.Value;
            condition1.DataBar.MinPoint.Operator = condition.DataBar.MinPoint.Operator;
            condition1.DataBar.MinPoint.Type = condition.DataBar.MinPoint.Type;
            condition1.DataBar.MinPoint.Value = condition.DataBar.MinPoint.Value;
            condition1.DataBar.NegativeBorderColor = condition.DataBar.NegativeBorderColor;
            condition1.DataBar.NegativeFillColor = condition.DataBar.NegativeFillColor;
            condition1.DataBar.ShowValue = condition.DataBar.ShowValue;
            // BorderColor is copied only when the saved bar has a border; otherwise the new bar
            // keeps its own.
            if (condition.DataBar.HasBorder)
                condition1.DataBar.BorderColor = condition.DataBar.BorderColor;
        }

        private void UpdateIconSets(IConditionalFormat condition1, IConditionalFormat condition)
        {
            condition1.FormatType = ExcelCFType.IconSet;
            condition1.IconSet.IconSet = condition.IconSet.IconSet;
            condition1.IconSet.ReverseOrder = condition.IconSet.ReverseOrder;
            condition1.IconSet.ShowIconOnly = condition.IconSet.ShowIconOnly;
            // Criteria are copied by index up to the saved count after the icon set kind is
            // assigned. This needs the new condition's list to hold at least that many entries.
            for (int i = 0; i < condition.IconSet.IconCriteria.Count; i++)
            {
                condition1.IconSet.IconCriteria[i].Operator = condition.IconSet.IconCriteria[i].Operator;
                condition1.IconSet.IconCriteria[i].Type = condition.IconSet.IconCriteria[i].Type;
                condition1.IconSet.IconCriteria[i].Value = condition.IconSet.IconCriteria[i].Value;                
            }            
        }

        private void UpdateColorScales(IConditionalFormat condition1, IConditionalFormat condition)
        {
            condition1.FormatType = condition.FormatType;
            // The new scale is given the saved criteria count before the loop indexes its
            // Criteria. For example, a three-colour scale is walked at indexes 0 to 2 on both
            // sides.
            condition1.ColorScale.SetConditionCount(condition.ColorScale.Criteria.Count);
            for (int i = 0; i < condition.ColorScale.Criteria.Count; i++)
            {
                condition1.ColorScale.Criteria[i].FormatColorRGB = condition.ColorScale.Criteria[i].FormatColorRGB;
                condition1.ColorScale.Criteria[i].Operator = condition.ColorScale.Criteria[i].Operator;
                condition1.ColorScale.Criteria[i].Type = condition.ColorScale.Criteria[i].Type;
                condition1.ColorScale.Criteria[i].Value = condition.ColorScale.Criteria[i].Value;                
            }            
        }

        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    // The opposite snapshot must be taken here, before UpdateConditionalFormats
                    // clears the range.
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryConditionalFormatCommand(Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryConditionalFormatCommand(Range, this.WeltaTro));
                    break;
                default:
                    break;
            }
            this.UpdateConditionalFormats();         
            // Invalidates through ActiveGrid, using the range converted to grid coordinates.
            this.WeltaTro.ActiveGrid.InvalidateCell(GridExcelHelper.ConvertExcelRangeToGridRange(Range), true);
            base.Execute(mode);
        }

    }
}

/*
 * Undoes and redoes the conditional formats of a range. The constructor clones the range's
 * conditional-format collection, if it has one. Execute pushes a snapshot of the current formats
 * onto the opposite stack. It then clears the range's formats, rebuilds one condition for each
 * saved one by copying its data-bar, icon-set, color-scale or highlight-rule settings, and
 * repaints the range in the active grid.
 */
using System;
using System.Linq;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation.Collections;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    public class HistoryConditionalFormatCommand : HistoryCommand
    {
        /// <summary>
        /// The collection is held as object and cast back to ConditionalFormats when read. Null
        /// means the range had no conditional formats, so restoring only clears them.
        /// </summary>
        private object ConditionalFormats
        {
            get;
            set;
        }

        public HistoryConditionalFormatCommand(IRange range, Spreadsheet weltaTro)
        {
            this.Range = range;
            this.WeltaTro = weltaTro;
            ConditionalFormats conditionalFormats = Helpers.GridExcelHelper.GetConditionalFormats(range);
            // The snapshot is the result of Clone, not the range's collection object.
            if (conditionalFormats != null)
                this.ConditionalFormats = conditionalFormats.Clone(conditionalFormats);
        }

        private void UpdateConditionalFormats()
        {
            IConditionalFormat newCondition = null;
            // Clearing first means the range ends up with only the saved conditions, or with none
            // when nothing was saved.
            Range.Clear(ExcelClearOptions.ClearConditionalFormats);
            if (this.ConditionalFormats == null)
                return;
            ConditionalFormats conditionFormats = Helpers.GridExcelHelper.GetConditionalFormats(this.Range);
            foreach (IConditionalFormat condition in (this.ConditionalFormats as ConditionalFormats))
            {
                // When the range has no collection yet, a condition is added through
                // Range.ConditionalFormats, the collection is fetched again, and its last entry is
                // used. Later iterations then add directly to that collection.
                if (conditionFormats == null)
                {
                    this.Range.ConditionalFormats.AddCondition();
                    conditionFormats = Helpers.GridExcelHelper.GetConditionalFormats(this.Range);
                    newCondition = conditionFormats[conditionFormats.Count - 1];
                }
                else
                    newCondition = conditionFormats.AddCondition();
                // The checks run in the order data bar, icon set, color scale, and only the first
                // match is used. A condition with none of these is copied as a highlight rule.
                if (condition.DataBar != null)
                    UpdateDataBars(newCondition, condition);
                else if (condition.IconSet != null)
                    UpdateIconSets(newCondition, condition);
                else if (condition.ColorScale != null)
                    UpdateColorScales(newCondition, condition);
                else
                    UpdateHightlightCellsRules(newCondition, condition);

            }
        }

        /// <summary>
        /// Copies a highlight rule's formula, colors, type, operator and the four border styles and
        /// colors. SecondFormula is copied only for Between and NotBetween, and TimePeriodType only
        /// for a TimePeriod rule.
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

        /// <summary>
        /// The type is set to DataBar before condition1.DataBar is touched. BorderColor is copied
        /// only when the source bar has a border.
        /// </summary>
        private void UpdateDataBars(IConditionalFormat condition1, IConditionalFormat condition)
        {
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
            if (condition.DataBar.HasBorder)
                condition1.DataBar.BorderColor = condition.DataBar.BorderColor;
        }

        /// <summary>
        /// The type is set to IconSet, then each criterion's operator, type and value is copied by
        /// index. For three source criteria, target indexes 0 to 2 are written, so the target must
        /// hold at least that many.
        /// </summary>
        private void UpdateIconSets(IConditionalFormat condition1, IConditionalFormat condition)
        {
            condition1.FormatType = ExcelCFType.IconSet;
            condition1.IconSet.IconSet = condition.IconSet.IconSet;
            condition1.IconSet.ReverseOrder = condition.IconSet.ReverseOrder;
            condition1.IconSet.ShowIconOnly = condition.IconSet.ShowIconOnly;
            for (int i = 0; i < condition.IconSet.IconCriteria.Count; i++)
            {
                condition1.IconSet.IconCriteria[i].Operator = condition.IconSet.IconCriteria[i].Operator;
                condition1.IconSet.IconCriteria[i].Type = condition.IconSet.IconCriteria[i].Type;
                condition1.IconSet.IconCriteria[i].Value = condition.IconSet.IconCriteria[i].Value;
            }
        }

        /// <summary>
        /// SetConditionCount resizes the target to the source's criteria count before the copy by
        /// index. A three-color scale therefore gets three criteria, each with its color, operator,
        /// type and value.
        /// </summary>
        private void UpdateColorScales(IConditionalFormat condition1, IConditionalFormat condition)
        {
            condition1.FormatType = condition.FormatType;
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
                    WeltaTro.HistoryManager.RedoStack.Push(new HistoryConditionalFormatCommand(Range, WeltaTro));
                    break;
                case CommandMode.Redo:
                    WeltaTro.HistoryManager.UndoStack.Push(new HistoryConditionalFormatCommand(Range, WeltaTro));
                    break;
            }
            UpdateConditionalFormats();
            // The whole range is invalidated, since any of its cells may change appearance.
            this.WeltaTro.ActiveGrid.InvalidateCell(Helpers.GridExcelHelper.ConvertExcelRangeToGridRange(Range), true);
            
            base.Execute(mode);

        }
    }
}

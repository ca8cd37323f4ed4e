using System;

namespace Syncfusion.XlsIO.Implementation.PivotAnalysis
{
    /// <summary>
    /// How the summarized value of a calculation is shown.
    /// </summary>
    public enum CalculationType
    {
        /// <summary>The summarized value itself.</summary>
        NoCalculation,
        /// <summary>The summarized value, counted once per distinct item of the base item field.</summary>
        Distinct,
        /// <summary>A formula over the other calculations of the cell.</summary>
        Formula,
        /// <summary>(value × grand total) / (row total × column total).</summary>
        Index,
        /// <summary>Percentage of the value of the base item.</summary>
        PercentageOf,
        /// <summary>Percentage of the column total.</summary>
        PercentageOfColumnTotal,
        /// <summary>Difference from the value of the base item, as a percentage of it.</summary>
        PercentageOfDifferenceFrom,
        /// <summary>Percentage of the grand total.</summary>
        PercentageOfGrandTotal,
        /// <summary>Percentage of the parent column total.</summary>
        PercentageOfParentColumnTotal,
        /// <summary>Percentage of the parent row total.</summary>
        PercentageOfParentRowTotal,
        /// <summary>Percentage of the total of the base field's parent.</summary>
        PercentageOfParentTotal,
        /// <summary>Percentage of the row total.</summary>
        PercentageOfRowTotal,
        /// <summary>Running total in the base field, as a percentage.</summary>
        PercentageOfRunningTotalIn,
        /// <summary>Rank within the base field, largest first.</summary>
        RankLargestToSmallest,
        /// <summary>Rank within the base field, smallest first.</summary>
        RankSmallestToLargest,
        /// <summary>Running total in the base field.</summary>
        RunningTotalIn,
        /// <summary>Difference from the value of the base item.</summary>
        DifferenceFrom,
        /// <summary>The same as <see cref="NoCalculation"/>.</summary>
        None = NoCalculation
    }

    /// <summary>
    /// A value field of the PivotTable: the source field, how its values are summarized and shown.
    /// </summary>
    public class PivotComputationInfo
    {
        private SummaryType summaryType;
        private SummaryBase summary;
        private string fieldHeader;

        /// <summary>Gets or sets the name of the source field whose values are summarized.</summary>
        public string FieldName { get; set; }

        /// <summary>Gets or sets the header shown for the calculation; the field name when not set.</summary>
        public string FieldHeader
        {
            get { return fieldHeader ?? FieldName; }
            set { fieldHeader = value; }
        }

        /// <summary>Gets or sets the name a formula refers to this calculation by; the field name when not set.</summary>
        public string FieldCaption { get; set; }

        /// <summary>Gets or sets the name of the calculation.</summary>
        public string CalculationName { get; set; }

        /// <summary>Gets or sets the description, shown as header when the engine uses descriptions.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the number format of the values (such as "N2" or "#.##").</summary>
        public string Format { get; set; }

        /// <summary>Gets or sets the formula of a <see cref="PivotAnalysis.CalculationType.Formula"/> calculation.</summary>
        public string Formula { get; set; }

        /// <summary>Gets or sets the parsed formula.</summary>
        public FilterExpression Expression { get; set; }

        /// <summary>Gets or sets the type of the formula's result; null for a number.</summary>
        public Type FieldType { get; set; }

        /// <summary>Gets or sets how the summarized value is shown.</summary>
        public CalculationType CalculationType { get; set; }

        /// <summary>Gets or sets the field the calculation refers to (percentages of, running totals, ranks).</summary>
        public string BaseField { get; set; }

        /// <summary>Gets or sets the item of the base field the calculation refers to.</summary>
        public string BaseItem { get; set; }

        /// <summary>Gets or sets the value a cell without records starts from.</summary>
        public object DefaultValue { get; set; }

        /// <summary>Gets or sets whether the calculation may be grouped by a field at run time.</summary>
        public bool AllowRunTimeGroupByField { get; set; }

        /// <summary>
        /// Gets or sets the kind of summary; setting it drops a summary set before.
        /// </summary>
        public SummaryType SummaryType
        {
            get { return summaryType; }
            set
            {
                summaryType = value;
                summary = null;
            }
        }

        /// <summary>
        /// Gets or sets the summary the values are folded with; by default the one of <see cref="SummaryType"/>.
        /// </summary>
        public SummaryBase Summary
        {
            get
            {
                if (summary == null)
                {
                    summary = CreateSummary(summaryType);
                }

                return summary;
            }

            set
            {
                summary = value;
            }
        }

        private static SummaryBase CreateSummary(SummaryType type)
        {
            switch (type)
            {
                case SummaryType.IntTotalSum:
                    return new IntTotalSummary();
                case SummaryType.DecimalTotalSum:
                    return new DecimalTotalSummary();
                case SummaryType.DoubleAverage:
                    return new DoubleAverageSummary();
                case SummaryType.DoubleMaximum:
                    return new DoubleMaxSummary();
                case SummaryType.DoubleMinimum:
                    return new DoubleMinSummary();
                case SummaryType.Count:
                    return new CountSummary();
                default:
                    return new DoubleTotalSummary();
            }
        }
    }
}

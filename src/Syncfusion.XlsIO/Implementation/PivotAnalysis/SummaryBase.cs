using System;

namespace Syncfusion.XlsIO.Implementation.PivotAnalysis
{
    /// <summary>
    /// Kinds of summary a calculation folds its values with.
    /// </summary>
    public enum SummaryType
    {
        /// <summary>Sum as double.</summary>
        DoubleTotalSum,
        /// <summary>Sum as int.</summary>
        IntTotalSum,
        /// <summary>Sum as decimal.</summary>
        DecimalTotalSum,
        /// <summary>Average of the values.</summary>
        DoubleAverage,
        /// <summary>Largest value.</summary>
        DoubleMaximum,
        /// <summary>Smallest value.</summary>
        DoubleMinimum,
        /// <summary>Number of values that are not empty.</summary>
        Count
    }

    /// <summary>
    /// Base of the summaries that fold the values of a field into one result.
    /// </summary>
    public abstract class SummaryBase
    {
        private bool showNullAsBlank = true;

        /// <summary>
        /// Gets or sets whether a summary that has folded no value answers null instead of its empty result.
        /// </summary>
        public bool ShowNullAsBlank
        {
            get { return showNullAsBlank; }
            set { showNullAsBlank = value; }
        }

        /// <summary>
        /// Folds one value into the summary.
        /// </summary>
        public abstract void Combine(object other);

        /// <summary>
        /// Folds another summary of the same kind into this one.
        /// </summary>
        public abstract void CombineSummary(SummaryBase other);

        /// <summary>
        /// Answers the result of the values folded so far.
        /// </summary>
        public abstract object GetResult();

        /// <summary>
        /// Answers a new, empty summary of the same kind.
        /// </summary>
        public abstract SummaryBase GetInstance();

        /// <summary>
        /// Reads a number out of a value: numeric types only; null, text and other values give false.
        /// </summary>
        internal static bool TryGetNumber(object value, out double number)
        {
            number = 0;
            if (value == null || value is DBNull || value is bool || value is string || value is char || value is DateTime)
                return false;
            IConvertible convertible = value as IConvertible;
            if (convertible == null)
                return false;
            number = convertible.ToDouble(System.Globalization.CultureInfo.InvariantCulture);
            return true;
        }
    }

    /// <summary>
    /// Sums the numeric values as double.
    /// </summary>
    internal class DoubleTotalSummary : SummaryBase
    {
        internal double total;
        internal int count;

        public override void Combine(object other)
        {
            double value;
            if (TryGetNumber(other, out value))
            {
                total += value;
                count++;
            }
        }

        public override void CombineSummary(SummaryBase other)
        {
            DoubleTotalSummary summary = (DoubleTotalSummary)other;
            total += summary.total;
            count += summary.count;
        }

        public override object GetResult()
        {
            if (count == 0 && ShowNullAsBlank)
                return null;
            return total;
        }

        public override SummaryBase GetInstance()
        {
            return new DoubleTotalSummary();
        }
    }

    /// <summary>
    /// Sums the numeric values as int; doubles are rounded to the nearest int as they are added.
    /// </summary>
    internal class IntTotalSummary : SummaryBase
    {
        internal int total;
        internal int count;

        public override void Combine(object other)
        {
            double value;
            if (TryGetNumber(other, out value))
            {
                total += Convert.ToInt32(value);
                count++;
            }
        }

        public override void CombineSummary(SummaryBase other)
        {
            IntTotalSummary summary = (IntTotalSummary)other;
            total += summary.total;
            count += summary.count;
        }

        public override object GetResult()
        {
            if (count == 0 && ShowNullAsBlank)
                return null;
            return total;
        }

        public override SummaryBase GetInstance()
        {
            return new IntTotalSummary();
        }
    }

    /// <summary>
    /// Sums the numeric values as decimal.
    /// </summary>
    internal class DecimalTotalSummary : SummaryBase
    {
        internal decimal total;
        internal int count;

        public override void Combine(object other)
        {
            double value;
            if (other is decimal)
            {
                total += (decimal)other;
                count++;
            }
            else if (TryGetNumber(other, out value))
            {
                total += (decimal)value;
                count++;
            }
        }

        public override void CombineSummary(SummaryBase other)
        {
            DecimalTotalSummary summary = (DecimalTotalSummary)other;
            total += summary.total;
            count += summary.count;
        }

        public override object GetResult()
        {
            if (count == 0 && ShowNullAsBlank)
                return null;
            return total;
        }

        public override SummaryBase GetInstance()
        {
            return new DecimalTotalSummary();
        }
    }

    /// <summary>
    /// Averages the numeric values; the average of two summaries is taken over all their values.
    /// </summary>
    internal class DoubleAverageSummary : SummaryBase
    {
        internal double total;
        internal int count;

        public override void Combine(object other)
        {
            double value;
            if (TryGetNumber(other, out value))
            {
                total += value;
                count++;
            }
        }

        public override void CombineSummary(SummaryBase other)
        {
            DoubleAverageSummary summary = (DoubleAverageSummary)other;
            total += summary.total;
            count += summary.count;
        }

        public override object GetResult()
        {
            if (count == 0)
                return ShowNullAsBlank ? null : double.NaN;
            return total / count;
        }

        public override SummaryBase GetInstance()
        {
            return new DoubleAverageSummary();
        }
    }

    /// <summary>
    /// Keeps the largest numeric value.
    /// </summary>
    internal class DoubleMaxSummary : SummaryBase
    {
        internal double max = double.MinValue;
        internal int count;

        public override void Combine(object other)
        {
            double value;
            if (TryGetNumber(other, out value))
            {
                if (count == 0 || value > max)
                    max = value;
                count++;
            }
        }

        public override void CombineSummary(SummaryBase other)
        {
            DoubleMaxSummary summary = (DoubleMaxSummary)other;
            if (summary.count > 0 && (count == 0 || summary.max > max))
                max = summary.max;
            count += summary.count;
        }

        public override object GetResult()
        {
            if (count == 0)
                return ShowNullAsBlank ? null : double.NaN;
            return max;
        }

        public override SummaryBase GetInstance()
        {
            return new DoubleMaxSummary();
        }
    }

    /// <summary>
    /// Keeps the smallest numeric value.
    /// </summary>
    internal class DoubleMinSummary : SummaryBase
    {
        internal double min = double.MaxValue;
        internal int count;

        public override void Combine(object other)
        {
            double value;
            if (TryGetNumber(other, out value))
            {
                if (count == 0 || value < min)
                    min = value;
                count++;
            }
        }

        public override void CombineSummary(SummaryBase other)
        {
            DoubleMinSummary summary = (DoubleMinSummary)other;
            if (summary.count > 0 && (count == 0 || summary.min < min))
                min = summary.min;
            count += summary.count;
        }

        public override object GetResult()
        {
            if (count == 0)
                return ShowNullAsBlank ? null : double.NaN;
            return min;
        }

        public override SummaryBase GetInstance()
        {
            return new DoubleMinSummary();
        }
    }

    /// <summary>
    /// Counts the values that are not empty, whatever their type.
    /// </summary>
    internal class CountSummary : SummaryBase
    {
        internal int count;

        public override void Combine(object other)
        {
            if (other != null && !(other is DBNull))
                count++;
        }

        public override void CombineSummary(SummaryBase other)
        {
            count += ((CountSummary)other).count;
        }

        public override object GetResult()
        {
            if (count == 0 && ShowNullAsBlank)
                return null;
            return count;
        }

        public override SummaryBase GetInstance()
        {
            return new CountSummary();
        }
    }
}

namespace Syncfusion.UI.Xaml.TreeMap
{
    /// <summary>
    /// Base of the summaries that fold the values of a field into one result.
    /// </summary>
    public abstract class SummaryBase
    {
        /// <summary>
        /// Folds one value into the summary.
        /// </summary>
        public abstract void Combine(object other);

        /// <summary>
        /// Folds another summary of the same kind into this one.
        /// </summary>
        public abstract void CombineSummary(SummaryBase other);

        /// <summary>
        /// Clears the summary.
        /// </summary>
        public abstract void Reset();

        /// <summary>
        /// Answers the result of the values folded so far.
        /// </summary>
        public abstract object GetResult();

        /// <summary>
        /// Answers a new, empty summary of the same kind.
        /// </summary>
        public abstract SummaryBase GetInstance();
    }

    /// <summary>
    /// Sums double and int values; other values are left out.
    /// </summary>
    internal class DoubleTotalSummary : SummaryBase
    {
        internal double total;

        public override string ToString()
        {
            return "DoubleTotal";
        }

        public override void Combine(object other)
        {
            if (other is double)
            {
                total += (double)other;
            }
            else if (other is int)
            {
                total += (int)other;
            }
        }

        public override void CombineSummary(SummaryBase other)
        {
            total += ((DoubleTotalSummary)other).total;
        }

        public override void Reset()
        {
            total = 0;
        }

        public override object GetResult()
        {
            return total;
        }

        public override SummaryBase GetInstance()
        {
            return new DoubleTotalSummary();
        }
    }
}

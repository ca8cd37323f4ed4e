/*
 * Holds an immutable span of axis points. A zero-initialized value, Empty included, reports
 * IsEmpty, while every constructed span counts as not empty, even a zero-length one such as
 * DoubleSpan(5, 5).
 */
namespace Syncfusion.Windows.Forms.CellGrid.ScrollAxis
{
    /// <summary>
    /// A span of points on an axis, from Start to End.
    /// </summary>
    public struct DoubleSpan
    {
        private readonly double start;
        private readonly double end;
        /// <summary>
        /// This flag is stored inverted so that the struct's default value means empty.
        /// </summary>
        private readonly bool isNotEmpty;

        /// <summary>
        /// The empty span.
        /// </summary>
        public static readonly DoubleSpan Empty = new DoubleSpan();

        public DoubleSpan(double start, double end)
        {
            this.start = start;
            this.end = end;
            this.isNotEmpty = true;
        }

        public double Start
        {
            get { return start; }
        }

        public double End
        {
            get { return end; }
        }

        public double Length
        {
            // The length is not clamped: a span from 30 to 10 gives -20, and Empty gives 0.
            get { return end - start; }
        }

        public bool IsEmpty
        {
            get { return !isNotEmpty; }
        }

        public override string ToString()
        {
            // An empty span prints as "Empty"; any other prints as Start..End, for example
            // "0..20".
            return IsEmpty ? "Empty" : string.Format("{0}..{1}", start, end);
        }
    }
}

namespace Syncfusion.Calculate
{
    using System.Text;

    /// <summary>
    /// A rectangular block of cells given by one-based row and column bounds.
    /// </summary>
    public class RangeInfo
    {
        /// <summary>
        /// Initializes a new range from its bounds.
        /// </summary>
        /// <param name="top">The first row.</param>
        /// <param name="left">The first column.</param>
        /// <param name="bottom">The last row.</param>
        /// <param name="right">The last column.</param>
        public RangeInfo(int top, int left, int bottom, int right)
        {
            this.Top = top;
            this.Left = left;
            this.Bottom = bottom;
            this.Right = right;
        }

        /// <summary>
        /// Gets the first row.
        /// </summary>
        public int Top { get; private set; }

        /// <summary>
        /// Gets the first column.
        /// </summary>
        public int Left { get; private set; }

        /// <summary>
        /// Gets the last row.
        /// </summary>
        public int Bottom { get; private set; }

        /// <summary>
        /// Gets the last column.
        /// </summary>
        public int Right { get; private set; }

        /// <summary>
        /// Gets the column letters of a one-based column index: 1 gives A, 26 gives Z, 27 gives AA.
        /// </summary>
        /// <param name="nCol">The one-based column index.</param>
        /// <returns>The column letters; an index below 1 gives an empty string.</returns>
        public static string GetAlphaLabel(int nCol)
        {
            StringBuilder label = new StringBuilder();
            while (nCol > 0)
            {
                nCol--;
                label.Insert(0, (char)('A' + nCol % 26));
                nCol /= 26;
            }
            return label.ToString();
        }
    }
}

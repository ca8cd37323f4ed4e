using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Syncfusion.XlsIO.Implementation.PivotAnalysis
{
    /// <summary>
    /// A list kept in sorted order, searched by halves.
    /// </summary>
    internal class BinaryList : List<IComparable>
    {
        /// <summary>
        /// Adds the item at its sorted place unless an equal item is already there. Returns the index
        /// of the equal item, the negative search result when the item was inserted, or -1 for null.
        /// </summary>
        public int AddIfUnique(IComparable item)
        {
            int binarySearchResult = -1;
            if (item != null)
            {
                binarySearchResult = BinarySearch(item);
                if (binarySearchResult < 0)
                {
                    Insert(-binarySearchResult - 1, item);
                }
            }

            return binarySearchResult;
        }
    }

    /// <summary>
    /// One row of keys (the values of the row and column fields of a record) with the summaries of
    /// the calculations over the records that share those keys. Keys are compared position by position.
    /// An instance with no keys stands for a subtotal or grand total slot.
    /// </summary>
    internal class KeysCalculationValues : IComparable, IEquatable<KeysCalculationValues>
    {
        public List<IComparable> Keys { get; set; }

        public List<SummaryBase> Values { get; set; }

        public IComparer[] Comparers { get; set; }

        public int CompareTo(object obj)
        {
            int comparer = 0;
            KeysCalculationValues other = obj as KeysCalculationValues;
            if (Keys != null && other != null && other.Keys != null)
            {
                for (int index = 0; comparer == 0 && index < Keys.Count; index++)
                {
                    if (Comparers != null && index < Comparers.Length && Comparers[index] != null)
                    {
                        comparer = Comparers[index].Compare(Keys[index], other.Keys[index]);
                    }
                    else if (Keys[index] != null)
                    {
                        comparer = other.Keys[index] == null ? 1 : Keys[index].CompareTo(other.Keys[index]);
                    }
                    else
                    {
                        comparer = other.Keys[index] != null ? -1 : 0;
                    }
                }
            }

            return comparer;
        }

        public bool Equals(KeysCalculationValues other)
        {
            if (other == null)
                return false;
            if (Keys == null && other.Keys == null)
                return true;
            else if (Keys == null || other.Keys == null)
                return false;
            else
                return Keys.Count == other.Keys.Count && CompareTo(other) == 0;
        }
    }

    /// <summary>
    /// Compares values as numbers; empty values come first, values that are no number are compared as text.
    /// </summary>
    public class DoubleComparer : IComparer
    {
        /// <summary>
        /// Compares two values.
        /// </summary>
        public int Compare(object x, object y)
        {
            bool xEmpty = x == null || x is DBNull;
            bool yEmpty = y == null || y is DBNull;
            if (xEmpty || yEmpty)
                return xEmpty == yEmpty ? 0 : (xEmpty ? -1 : 1);
            double dx, dy;
            if (TryGetDouble(x, out dx) && TryGetDouble(y, out dy))
                return dx.CompareTo(dy);
            return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
        }

        private static bool TryGetDouble(object value, out double result)
        {
            if (SummaryBase.TryGetNumber(value, out result))
                return true;
            string text = value as string;
            return text != null && double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out result);
        }
    }
}

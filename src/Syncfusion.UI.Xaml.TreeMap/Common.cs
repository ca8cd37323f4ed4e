/*
 * Holds the internal helpers for grouping and aggregating tree map data. KeysCalculationValues is
 * a row of group keys with their summaries, ordered key by key. BinaryList keeps those rows sorted
 * by binary search so that equal keys sit next to each other. The SummaryBase subclasses
 * accumulate one measure each: they take raw values through Combine and merge partial results
 * through CombineSummary. Reset, GetResult and GetInstance let one instance be reused or cloned
 * empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace Syncfusion.UI.Xaml.TreeMap
{
    #region Internal Classes
    #region KeysCalculationValues
    /// <summary>
    /// Orders and matches rows by their Keys list, comparing position by position; Values and
    /// RecordKey travel with the keys but take no part in ordering.
    /// </summary>
    internal class KeysCalculationValues:IComparable,IEquatable<KeysCalculationValues>
    {
        public List<IComparable> Keys { get; set; }

        public List<SummaryBase> Values { get; set; }
        
        /// <summary>
        /// Optional per-position comparers; a null array or a null entry falls back to the key's
        /// own CompareTo.
        /// </summary>
        public IComparer[] Comparers { get; set; }
        
        /// <summary>
        /// Stops at the first position that differs. A null key ranks after a non-null one (returns
        /// 1), and two nulls tie. Null Keys or an argument of another type give 0, so the row
        /// counts as equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            var comparer = 0;
            if (Keys != null)
            {   
            int index = 0;
            var other = obj as KeysCalculationValues;     
            if (other != null)
            {
                for (; comparer == 0 && index < Keys.Count; index++)
                {
                    if (Comparers != null && Comparers[index] != null)
                    {
                        comparer = Comparers[index].Compare(Keys[index], other.Keys[index]);
                    }
                    else if (Keys[index] != null)
                    {
                        comparer = Keys[index].CompareTo(other.Keys[index]);
                    }
                    else
                    {
                        comparer = other.Keys[index] != null ? 1 : comparer;
                    }    
                    }
                }
            }
            return comparer;
        }

        /// <summary>
        /// Defaults to -1.
        /// </summary>
        public int RecordKey = -1;
        /// <summary>
        /// Joins keys with dashes and writes null keys as empty text, so keys "A", 3, null give
        /// "A-3-". While the text built so far is empty no dash is added, so a leading null key
        /// gives a name with no leading dash.
        /// </summary>
        public override string ToString()
        {
            return Keys.Aggregate(string.Empty,
                (current, item) => current + ((current == string.Empty ? string.Empty : "-") +(item != null ? item.ToString() : "")));
        }

        /// <summary>
        /// Two rows with null Keys are equal. Otherwise equality also needs the same key count,
        /// which CompareTo alone does not check.
        /// </summary>
        public bool Equals(KeysCalculationValues other)
        {
            var same = other;
            if (Keys == null && same.Keys == null)
                return true;
            else if (Keys == null || same.Keys == null)
                return false;
            else
                return Keys.Count == same.Keys.Count && CompareTo(same) == 0;
        }
    }
    #endregion

    #region BinaryList
    /// <summary>
    /// Stays sorted only while items are added through these methods, because each one relies on
    /// List.BinarySearch over the current order.
    /// </summary>
    internal class BinaryList : List<IComparable>
    {
        /// <summary>
        /// A null argument returns -1. A found item returns its index. Otherwise the item is
        /// inserted and BinarySearch's negative result is returned. For [2,5], adding 3 searches to
        /// -2, inserts at -(-2)-1 = 1 and returns -2.
        /// </summary>
        public int AddIfUnique(IComparable o)
        {
            var index = -1;
            if (o != null)
            {
                index = BinarySearch(o);
                if (index < 0)
                {
                    Insert(-index - 1, o);
                }
            }
            return index;
        }

        /// <summary>
        /// Returns the index of a matching item, or -1 when the item is absent or null.
        /// </summary>
        public int IsUniqueKey(IComparable o)
        {
            var index = -1;
            if (o != null)
            {   
                index = BinarySearch(o);
                if (index < 0) return -1;
            }
            return index;
        }

        /// <summary>
        /// Returns the index where the item was placed. Equal keys are kept, not merged, and each
        /// new one goes after the last Equals match so that insertion order is kept within a run.
        /// </summary>
        public int AddKeyValue(IComparable o)
        {
            var index = -1;
            if (o != null)
            {
                index = BinarySearch(o);
                if (index < 0)
                {
                    index = -index - 1;
                    Insert(index, o);
                }
                else 
                {
                    // The casts require every stored item and the argument to be
                    // KeysCalculationValues.
                    var equalKeys = from key in this where ((KeysCalculationValues)key).Equals((KeysCalculationValues)o) select key;
                    List<IComparable> equalKeyList = equalKeys as List<IComparable> ?? equalKeys.ToList();
                    // BinarySearch can match by CompareTo while Equals fails on key count. In that
                    // case the item goes at the found index.
                    if (equalKeyList.Any())
                    {
                        index = IndexOf(equalKeyList.Last()) + 1;
                    }
                    Insert(index, o);
                }
            }
            return index;
        }
    }
    #endregion
    #region DoubleMinSummary
    internal class DoubleMinSummary : SummaryBase
    {
        /// <summary>
        /// Starts at double.MaxValue, so GetResult on an empty summary returns that value.
        /// </summary>
        internal double min = double.MaxValue;

        public override string ToString()
        {
            return "DoubleMinimum";
        }

        public override void Combine(object other)
        {
            // A value that is neither double nor int stays at MaxValue and so leaves min
            // unchanged.
            var result = double.MaxValue;
            if (other is double)
            {
                result = (double)other;
            }
            else if (other is int)
            {
                result = (double)Convert.ChangeType(other, typeof(double));
            }
            if (min > result)
            {
                min = result;
            }
        }

        public override void CombineSummary(SummaryBase other)
        {
            var summary = (DoubleMinSummary)other;
            if (min > summary.min)
            {
                min = summary.min;
            }
        }

        public override void Reset()
        {
            min = double.MaxValue;
        }

        public override object GetResult()
        {
            return min;
        }

        public override SummaryBase GetInstance()
        {
            return new DoubleMinSummary();
        }
    }

    #endregion

    #region DoubleMaxSummary
    internal class DoubleMaxSummary : SummaryBase
    {
        /// <summary>
        /// Starts at double.MinValue, so GetResult on an empty summary returns that value.
        /// </summary>
        internal double max = double.MinValue;
        public override string ToString()
        {
            return "DoubleMaximum";
        }
        
        public override void Combine(object other)
        {
            // A value that is neither double nor int stays at MinValue and so leaves max
            // unchanged.
            var result = double.MinValue;
            if (other is double)
            {
                result = (double)other;
            }
            else if (other is int)
            {
                result = (double)Convert.ChangeType(other, typeof(double));
            }
            if (max < result)
            {
                max = result;
            }
        }

        public override void CombineSummary(SummaryBase other)
        {
            var summary = (DoubleMaxSummary)other;
            if (max < summary.max)
            {
                max = summary.max;
            }
        }

        public override void Reset()
        {
            max = double.MinValue;
        }

        public override object GetResult()
        {
            return max;
        }

        public override SummaryBase GetInstance()
        {
            return new DoubleMaxSummary();
        }
    }
    #endregion

    #region DoubleVariancePSummary
    /// <summary>
    /// Computes population variance from running sums, so partial summaries merge by adding their
    /// fields.
    /// </summary>
    internal class DoubleVariancePSummary : SummaryBase
    {
        internal double sumX2;
        internal double sumX;
        internal int n;
        
        public override string ToString()
        {
            return "DoubleVariance";
        }

        public override void Combine(object other)
        {
            if (other != null)
            {
                // Goes through the value's text form, so any value whose text parses as a double
                // is accepted, including strings.
                var value=Convert.ToDouble(other.ToString());
                sumX2 += value * value;
                sumX += value;
                // Only values are counted: a null is left out of n as out of the sums.
                n++;
            }
        }

        public override void CombineSummary(SummaryBase other)
        {
            var summary = (DoubleVariancePSummary)other;
            sumX2 += summary.sumX2;
            sumX += summary.sumX;
            n += summary.n;
        }

        public override void Reset()
        {
            sumX2 = 0;
            sumX = 0;
            n = 0;
        }
        public override object GetResult()
        {
            // Fewer than two values give 0 instead of a variance.
            if (n < 2)
            {   
                return 0;
            }
            // Computes (Σx² − (Σx)²/n)/n. For 1, 2, 3: sumX2 = 14 and sumX = 6, so (14 − 36/3)/3 =
            // 2/3.
            return (sumX2 - (sumX * sumX) / n) / n;
        }

        public override SummaryBase GetInstance()
        {
            return new DoubleVariancePSummary();
        }
    }
    #endregion

    #region DoubleAverageSummary
    internal class DoubleAverageSummary : SummaryBase
    {
        internal double total;
        internal int count;
        public override string ToString()
        {
            return "DoubleAverage";
        }

        public override void Combine(object other)
        {
            // Only double and int values count toward the average, and other types are skipped
            // without changing count.
            if (other is double)
            {
                total += (double)other;
                count++;
            }
            else if (other is int)
            {
                total += (double)Convert.ChangeType(other, typeof(double));
                count++;
            }
        }

        public override void CombineSummary(SummaryBase other)
        {
            var summary = (DoubleAverageSummary)other;
            total += summary.total;
            count += summary.count;
        }

        public override void Reset()
        {
            total = 0;
            count = 0;
        }

        public override object GetResult()
        {
            // An empty summary reports NaN rather than dividing by zero. For the values 2 and 4
            // the result is 6/2 = 3.
            if (count == 0) return double.NaN;
            return total / count;
        }

        public override SummaryBase GetInstance()
        {
            return new DoubleAverageSummary();
        }
    }
    #endregion

    #region IntTotalSummary
    internal class IntTotalSummary : SummaryBase
    {
        internal int total;
        public override string ToString()
        {
            return "IntTotal";
        }

        public override void Combine(object other)
        {
            if (other is int)
            {
                total += (int)other;
            }
            else if (other is double)
            {
                // Convert.ToInt32 rounds a double to the nearest integer and sends halves to the
                // even one, so 2.5 adds 2 and 3.5 adds 4.
                total += Convert.ToInt32(other);
            }
        }

        public override void CombineSummary(SummaryBase other)
        {
            var summary = (IntTotalSummary)other;
            // Merges by feeding the other total through Combine as an int.
            Combine(summary.total);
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
            return new IntTotalSummary();
        }

    }
    #endregion

    #region DecimalTotalSummary
    internal class DecimalTotalSummary : SummaryBase
    {
        internal decimal total;
        public override string ToString()
        {
            return "DecimalTotal";
        }

        public override void Combine(object other)
        {
            if (other is decimal)
            {
                total += (decimal)other;
            }
            else if (other is double || other is int)
            {
                // Converts double and int to decimal before adding. Other types are ignored.
                total += (decimal)Convert.ChangeType(other, typeof(decimal));
            }
        }

        public override void CombineSummary(SummaryBase other)
        {
            var summary = (DecimalTotalSummary)other;
            // Merges by feeding the other total through Combine as a decimal.
            Combine(summary.total);
        }

        public override void Reset()
        {
            total = decimal.Zero;
        }

        public override object GetResult()
        {
            return total;
        }

        public override SummaryBase GetInstance()
        {
            return new DecimalTotalSummary();
        }
    }
    #endregion

    /// <summary>
    /// Names a value column and the source field it reads.
    /// </summary>
    internal class TreeMapValueField
    {
        public string Name { get; set; }
        public string FieldName { get; set; }
        /// <summary>
        /// Returns a fresh DoubleTotalSummary on each call, so every group accumulates on its own.
        /// </summary>
        internal SummaryBase GetSummaryInstance()
        {
            return new DoubleTotalSummary();
        }
        /// <summary>
        /// Copies both strings into a new field descriptor.
        /// </summary>
        public object Clone()
        {
            return new TreeMapValueField { Name = this.Name, FieldName = this.FieldName };
        }
    }

    #endregion
}

/*
 * Orders rows of keys lexicographically. CompareTo walks Keys position by position and stops at
 * the first difference, using the comparer for that position when one is given and the key's own
 * CompareTo otherwise. Equals also requires both rows to have the same number of keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Syncfusion.ObviTro.XForms
{
    /// <summary>
    /// A row of keys that BinaryList keeps in order: keys are compared position by position.
    /// </summary>
    internal class KeysCalculationValues : IComparable, IEquatable<KeysCalculationValues>
    {
        public List<IComparable> Keys { get; set; }

        public IComparer[] Comparers { get; set; }

        public int CompareTo(object obj)
        {
            var comparer = 0;
            var other = obj as KeysCalculationValues;
            // When either row has no Keys, or obj is not a KeysCalculationValues, the result stays
            // 0 and the rows compare as equal.
            if (Keys != null && other != null)
            {
                // Earlier positions win: for (1, "b") against (1, "a"), the first keys tie and the
                // second comparison decides the result.
                for (int index = 0; comparer == 0 && index < Keys.Count; index++)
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
                        // A null key sorts after a non-null one, because the result is 1 when only
                        // this row's key is null, and two nulls tie.
                        comparer = other.Keys[index] != null ? 1 : comparer;
                    }
                }
            }

            return comparer;
        }

        public bool Equals(KeysCalculationValues other)
        {
            // Two rows with null Keys count as equal. The count check is needed because CompareTo
            // walks only this row's length.
            if (Keys == null && other.Keys == null)
                return true;
            else if (Keys == null || other.Keys == null)
                return false;
            else
                return Keys.Count == other.Keys.Count && CompareTo(other) == 0;
        }
    }
}

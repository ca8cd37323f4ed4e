using System;
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// Treats filter elements as duplicates when their display text matches, ignoring case.
    /// </summary>
    internal class FilterControlEqualityComparer<T> : IEqualityComparer<T> where T : FilterElement
    {

        /// <summary>
        /// Determines whether the specified objects are equal.
        /// </summary>
        /// <param name="x">The first object of type T to compare.</param>
        /// <param name="y">The second object of type T to compare.</param>
        /// <returns>
        /// true if the specified objects are equal; otherwise, false.
        /// </returns>
        public bool Equals(T x, T y)
        {
            // DisplayText must not be null on x, or this throws.
            return x.DisplayText.Equals(y.DisplayText,StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns a hash code for the specified object.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"/> for which a hash code is to be returned.</param>
        /// <returns>A hash code for the specified object.</returns>
        /// <exception cref="T:System.ArgumentNullException">The type of <paramref name="obj"/> is a reference type and <paramref name="obj"/> is null.</exception>
        public int GetHashCode(T obj)
        {
            // Upper-casing keeps the hash consistent with the case-insensitive match in Equals, so
            // "abc" and "ABC" hash the same.
            return obj.DisplayText.ToUpper().GetHashCode();
        }
    }
}

/*
 * Orders filter elements ascending by ActualValue, trying stricter readings of the two values
 * before looser ones. Nulls come first; then both values must parse as int for an integer
 * comparison, else as double, else as decimal, else as DateTime, and only then are they compared
 * as strings.
 */
using System;
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    internal class FilterElementAscendingOrder : IComparer<FilterElement>
    {
        #region Methods

        public int Compare(FilterElement x, FilterElement y)
        {
            // A null ActualValue sorts before any non-null one, and two nulls compare equal.
            if (x.ActualValue == null || y.ActualValue == null)
            {
                if (x.ActualValue == null && y.ActualValue == null)
                {
                    return 0;
                }
                else if (x.ActualValue == null)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            else
            {

                int intResult;
                double doubleResult;
                decimal decimalResult;
                DateTime dateTimeValue;
                // Each non-null ActualValue is cast to string here, so a value of another type
                // throws InvalidCastException before any branch is chosen. A branch applies only
                // when both strings parse: "10" and "9" both parse as int, so x = "10" returns 1,
                // whereas as plain strings "10" would sort first.
                if (int.TryParse((string)x.ActualValue, out intResult) &&
                    int.TryParse((string)y.ActualValue, out intResult))
                {
                    // The parsed intResult is discarded; the strings are converted again to Int64
                    // for the comparison itself.
                    if (Convert.ToInt64(x.ActualValue) < Convert.ToInt64(y.ActualValue))
                        return -1;
                    if (Convert.ToInt64(x.ActualValue) > Convert.ToInt64(y.ActualValue))
                        return 1;

                    return 0;
                }
                else if (double.TryParse((string)x.ActualValue, out doubleResult) &&
                    double.TryParse((string)y.ActualValue, out doubleResult))
                {
                    if (Convert.ToDouble(x.ActualValue) < Convert.ToDouble(y.ActualValue))
                        return -1;
                    if (Convert.ToDouble(x.ActualValue) > Convert.ToDouble(y.ActualValue))
                        return 1;

                    return 0;
                }
                else if (decimal.TryParse((string)x.ActualValue, out decimalResult) &&
                    decimal.TryParse((string)y.ActualValue, out decimalResult))
                {
                    if (Convert.ToDecimal(x.ActualValue) < Convert.ToDecimal(y.ActualValue))
                        return -1;
                    if (Convert.ToDecimal(x.ActualValue) > Convert.ToDecimal(y.ActualValue))
                        return 1;

                    return 0;
                }
                else if (DateTime.TryParse((string)x.ActualValue, out dateTimeValue) &&
                    DateTime.TryParse((string)y.ActualValue, out dateTimeValue))
                {
                    if (Convert.ToDateTime(x.ActualValue) < Convert.ToDateTime(y.ActualValue))
                        return -1;
                    if (Convert.ToDateTime(x.ActualValue) > Convert.ToDateTime(y.ActualValue))
                        return 1;

                    return 0;
                }
                else if (x.ActualValue is string)
                {
                    // Mixed inputs such as "5" against "apple" fail every parse test and land
                    // here, using a culture-sensitive, case-sensitive string comparison.
                    return String.Compare(x.ActualValue.ToString(), y.ActualValue.ToString());
                }
                else
                {
                    // will not enter here
                    if (x.ActualValue.GetHashCode() < y.ActualValue.GetHashCode())
                        return -1;
                    else if (x.ActualValue.GetHashCode() > y.ActualValue.GetHashCode())
                        return 1;
                    else
                        return 0;
                }

            }
        }
        #endregion
    }
}

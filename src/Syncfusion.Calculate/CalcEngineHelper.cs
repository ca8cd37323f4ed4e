namespace Syncfusion.Calculate
{
    using System;

    /// <summary>
    /// Converts between dates and the serial numbers (OLE automation dates) the formulas use.
    /// </summary>
    public static class CalcEngineHelper
    {
        /// <summary>
        /// Gets the date of a serial number.
        /// </summary>
        /// <param name="d">The serial number: days since 30 December 1899, the fraction being the time of day.</param>
        public static DateTime FromOADate(double d)
        {
            return DateTime.FromOADate(d);
        }

        /// <summary>
        /// Gets the serial number of a date.
        /// </summary>
        /// <param name="date">The date.</param>
        public static double ToOADate(DateTime date)
        {
            return date.ToOADate();
        }
    }
}

/*
 * Pairs a display name with a number format code and supplies the fixed set of such pairs that the
 * ribbon's number format box offers. The names come from GridResourceWrapper and the codes are
 * literal strings, so only the names vary with resources.
 */
using System.Collections.Generic;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// A number format the ribbon offers: its name and its format code.
    /// </summary>
    public class NumberFormat
    {
        public NumberFormat(string name, string format)
        {
            this.Name = name;
            this.Format = format;
        }

        public string Name { get; private set; }

        public string Format { get; private set; }

        public override string ToString()
        {
            // Display controls that fall back on ToString show the resource name rather than the
            // raw format code.
            return Name;
        }

        /// <summary>
        /// The formats of the ribbon's number format box.
        /// </summary>
        internal static List<NumberFormat> RibbonFormats()
        {
            // A new list is built on each call, so a caller may alter the one it gets without
            // affecting later calls. The list keeps the order written here.
            return new List<NumberFormat>
            {
                new NumberFormat(GridResourceWrapper.General, "General"),
                new NumberFormat(GridResourceWrapper.Number, "0.00"),
                new NumberFormat(GridResourceWrapper.Currency, "$#,##0.00"),
                new NumberFormat(GridResourceWrapper.ShortDate, "m/d/yyyy"),
                new NumberFormat(GridResourceWrapper.LongDate, "[$-F800]dddd, mmmm dd, yyyy"),
                new NumberFormat(GridResourceWrapper.Accounting, "_($* #,##0.00_);_($* (#,##0.00);_($* \"-\"??_);_(@_)"),
                new NumberFormat(GridResourceWrapper.Time, "[$-F400]h:mm:ss AM/PM"),
                new NumberFormat(GridResourceWrapper.Percentage, "0.00%")
            };
        }
    }
}

using Syncfusion.XlsIO.Implementation.Collections;

namespace Syncfusion.XlsIO.Implementation
{
    /// <summary>
    /// The style of a range as its CellStyle gives it: the format of its cells, and whether
    /// borders read from it also ask the neighbouring cells (a grid turns this off while it sets
    /// the borders of a range back).
    /// </summary>
    public class CellStyle : ExtendedFormatWrapper
    {
        internal CellStyle(RangeImpl range)
            : base(range)
        {
            AskAdjacent = true;
        }

        /// <summary>
        /// Gets or sets whether the borders of a cell also come from the facing borders of its
        /// neighbours.
        /// </summary>
        public bool AskAdjacent { get; set; }
    }

    /// <summary>
    /// The data validation of a range as its DataValidation gives it, which can be copied apart
    /// from the sheet (to be set back later).
    /// </summary>
    public class DataValidationWrapper : DataValidationImpl
    {
        internal DataValidationWrapper(DataValidationCollection collection, WorksheetImpl sheet)
            : base(collection, sheet)
        {
        }

        /// <summary>
        /// A copy of the rules (kind, operator, formulas, dates, prompt and error boxes), bound to
        /// no cells.
        /// </summary>
        public object Clone(object parent)
        {
            WorksheetImpl sheet = parent as WorksheetImpl ?? Parent as WorksheetImpl;
            // The copy belongs to a collection of its own, so it never joins the sheet's rules.
            DataValidationWrapper copy = new DataValidationWrapper(new DataValidationCollection(sheet), sheet);
            copy.CopyRules(this);
            return copy;
        }
    }
}

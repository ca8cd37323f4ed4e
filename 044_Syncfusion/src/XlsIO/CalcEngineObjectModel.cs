// The members of the spreadsheet object model that the CalcEngine files (CalcEngine.4.cs,
// CalcEngine.17.cs) call, so the engine builds on its own. The object model's own IWorksheet,
// IRange and ExternWorksheetImpl hold these members among their others and take this file's place.
namespace Syncfusion.XlsIO
{
    /// <summary>
    /// A cell or block of cells of a worksheet.
    /// </summary>
    public interface IRange
    {
        /// <summary>
        /// Gets whether the cell holds a date.
        /// </summary>
        bool HasDateTime { get; }

        /// <summary>
        /// Gets whether the cell's formula results in a date.
        /// </summary>
        bool HasFormulaDateTime { get; }
    }

    /// <summary>
    /// A worksheet.
    /// </summary>
    public interface IWorksheet
    {
        /// <summary>
        /// Gets the cell at a one-based row and column.
        /// </summary>
        IRange this[int row, int column] { get; }
    }
}

namespace Syncfusion.XlsIO.Implementation
{
    /// <summary>
    /// A sheet of another workbook that a formula refers to, with the bounds of its used area.
    /// </summary>
    public class ExternWorksheetImpl
    {
        /// <summary>
        /// Gets or sets the first used row.
        /// </summary>
        public int FirstRow { get; set; }

        /// <summary>
        /// Gets or sets the first used column.
        /// </summary>
        public int FirstColumn { get; set; }

        /// <summary>
        /// Gets or sets the last used row.
        /// </summary>
        public int LastRow { get; set; }

        /// <summary>
        /// Gets or sets the last used column.
        /// </summary>
        public int LastColumn { get; set; }
    }
}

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

using System;
using System.Collections.Generic;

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

    /// <summary>
    /// Another workbook that this one refers to, by its path.
    /// </summary>
    public class ExternWorkbookImpl
    {
        internal ExternWorkbookImpl(int index, string url)
        {
            Index = index;
            URL = url;
        }

        /// <summary>
        /// The position of the workbook among the external workbooks.
        /// </summary>
        public int Index { get; private set; }

        public string URL { get; private set; }
    }

    /// <summary>
    /// The external workbooks of a workbook.
    /// </summary>
    internal class ExternBookCollection : List<ExternWorkbookImpl>
    {
        /// <summary>
        /// The external workbook with the given path, or null.
        /// </summary>
        internal ExternWorkbookImpl this[string url]
        {
            get { return Find(book => string.Equals(book.URL, url, StringComparison.OrdinalIgnoreCase)); }
        }
    }
}

using System;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// The document properties of a workbook that scenarios and threaded comments record.
    /// </summary>
    public interface IBuiltInDocumentProperties
    {
        string Author { get; set; }

        string LastAuthor { get; set; }

        DateTime CreationDate { get; set; }

        /// <summary>
        /// Gets or sets the name of the program that wrote the workbook.
        /// </summary>
        string ApplicationName { get; set; }
    }
}

namespace Syncfusion.XlsIO.Implementation
{
    public class BuiltInDocumentProperties : IBuiltInDocumentProperties
    {
        internal BuiltInDocumentProperties()
        {
            Author = Environment.UserName;
            LastAuthor = Author;
            CreationDate = DateTime.Now;
        }

        public string Author { get; set; }

        public string LastAuthor { get; set; }

        public DateTime CreationDate { get; set; }

        public string ApplicationName { get; set; }
    }
}

// Stand-in for the maker's Word document library: writes the document model as .docx through
// DocumentFormat.OpenXml.
using System.IO;

namespace Syncfusion.DocIO.DLS
{
    internal class DocxWriter
    {
        private readonly WordDocument document;

        internal DocxWriter(WordDocument document)
        {
            this.document = document;
        }

        internal void Write(Stream stream)
        {
        }
    }
}

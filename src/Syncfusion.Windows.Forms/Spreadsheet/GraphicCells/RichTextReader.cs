using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation.Shapes;

namespace Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    /// <summary>
    /// Puts rich text written as RTF (from the text box editor of a graphic) into a text box
    /// shape of a sheet.
    /// </summary>
    internal class RichTextReader
    {
        private readonly IWorksheet worksheet;

        internal RichTextReader(IWorksheet worksheet)
        {
            this.worksheet = worksheet;
        }

        /// <summary>
        /// Sets the text of a text box shape from RTF; text that is no RTF is set as plain text.
        /// </summary>
        internal void SetRTF(IShape shape, string rtf)
        {
            TextBoxShapeImpl textBox = shape as TextBoxShapeImpl;
            if (textBox == null)
                return;
            if (string.IsNullOrEmpty(rtf) || !rtf.TrimStart().StartsWith("{\\rtf"))
            {
                textBox.Text = rtf ?? string.Empty;
                return;
            }
            textBox.RichText.RtfText = rtf;
        }
    }
}

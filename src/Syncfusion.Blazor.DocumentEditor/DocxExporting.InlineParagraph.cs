using System.Collections.Generic;
using Syncfusion.DocIO.DLS;

namespace Syncfusion.Blazor.DocumentEditor
{
    internal partial class DocxExporting
    {
        /// <summary>
        /// Builds the inlines of an inline content control into the control: they are serialized
        /// into the paragraph after the control, as SerializeInline does for any inline, and then
        /// moved into the control's items in their order.
        /// </summary>
        internal void SerializeInlineParagraph(Dictionary<string, object> inline, DocIO.DLS.WParagraph paragraph, IInlineContentControl contentControl)
        {
            int start = paragraph.Items.Count;
            SerializeInline(inline, paragraph);
            while (paragraph.Items.Count > start)
            {
                contentControl.ParagraphItems.Add(paragraph.Items[start]);
            }
        }
    }
}

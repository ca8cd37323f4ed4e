namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl
{
	/// <summary>
	/// determines which tool button to handle by the RichTextEditor.
	/// </summary>
	internal enum EToolbarInsert
	{
		#region Declaration
		/// <summary>
		/// Insert buttons. Keep the order stable and append new ones before Max.
		/// </summary>
		Min,					// start.
		InsertSmiley = Min,		// insert smiley dialog.
		UploadImage,			// show upload image file dialog.
		InsertImage,			// show insert image file dialog.
		InsertSymbol,   		// insert special character.
		InsertPageBreak,		// insert special pagebreak.
		InsertDate,				// inseert system date.
		InsertTime,				// insert system time.
		InsertRule,				// insert horizontal ruler.
		InsertParagraph,		// insert paragraph.
		Link,					// insert a hyperlink.
		Unlink,					// delete hyperlink.
		InsertFormElement,		// insert form element.
		InsertSnippet,			// insert custom snippet.

		Max						// end.
		#endregion
	}
}

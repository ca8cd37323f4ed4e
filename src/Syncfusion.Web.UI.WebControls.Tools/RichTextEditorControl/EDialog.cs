namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl {
	/// <summary>
	/// determines which to handle by the RichTextEditor.
	/// </summary>
	internal enum EDialog
	{
		#region Declaration 
		/// <summary>
		/// The same Min and Max framing as the other editor enums. Only append before Max so that
		/// existing values keep their numbers.
		/// </summary>
		Min,				// start.
		
		About = Min,		// about dialog.
		InsertSymbol,   	// insert special character dialog.
		Help,				// help dialog.
		FindAndReplace,		// find and replace dialog.	
		InsertSmiley,		// insert smiley dialog.
		InsertTable,		// insert table dialog.
		Color,				// cloror picker.
		FontFamily,			// font family.
		FontSize,			// font size.	
		Style,				// style.
		InsertElement,		// insert form element.
		Upload,				// upload.
		TableAutoFormat,	// tabie auto format.
		PasteWord,			// paste from word.
		Open,				// open.
		OpenImage,			// open image.
		Link,				// link
		FillTable,			// fill table with image or snippet

		Max					// end.
		#endregion
	}
}

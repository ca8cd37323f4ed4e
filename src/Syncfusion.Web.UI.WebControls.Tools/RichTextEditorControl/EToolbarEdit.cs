namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl
{
	/// <summary>
	/// determines which tool button specified by the user be handled by the RichTextEditor.
	/// </summary>
	internal enum EToolbarEdit
	{
		#region Declaration
		/// <summary>
		/// Buttons are bounded by Min and Max. Their order sets each button's numeric value.
		/// </summary>
		Min,				// start.
		SpellCheck = Min,  	// Check And Correct the Spelling.
		Undo,				// reverses the last editing action.
		Redo,				// redo the last editing action.
		Cut,				// cut the selected text and copy the clipboard.
		Copy,				// copy text into the clipboard.
		Paste,				// paste the clipboard contents from the coursor position.
		PasteWord,			// paste the text from Ms word.
		SelectAll,			// select the entire document.
		FindAndReplace,		// find and replace text.

		Max					// end.
		#endregion
	}
}

namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl
{
	/// <summary>
	/// specifies which drop down popup is being handled by the RichTextEditor
	/// </summary>
	internal enum EDropDownPopups
	{
		#region Declaration
		/// <summary>
		/// The Min and Max bounds allow iteration. Entries must go before Max.
		/// </summary>
		Min,					// start.
		UndoRedo = Min,			// Undo/Redo popup.
		InsertFormElement,		// insert form element popup.
		BackColor,				// background color.
		ForeColor,				// fore color.
		InsertSnippet,			// insert custom snippet.
		NamedFont,				// fontfamily name.
		NamedSize,				// fontsize name.
		Style,					// style.

		Max						// end.
		#endregion
	}
}

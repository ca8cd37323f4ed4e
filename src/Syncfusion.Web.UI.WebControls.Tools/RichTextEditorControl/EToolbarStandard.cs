namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl
{
	/// <summary>
	/// determines which tool button specified by the user be handled by the RichTextEditor.
	/// </summary>
	internal enum EToolbarStandard
	{
		#region Declaration
		/// <summary>
		/// Standard buttons, bounded by Min and Max.
		/// </summary>
		Min,					// start.
		New = Min,				// displays empty document.
		OpenRemote,				// opens a document from the user file system.
		SaveLocal,				// saves the document in user file system.
		PrintPreview,			// displays document in preview mode.
		Print,					// print document.

		Max						// end.
		#endregion
	}
}

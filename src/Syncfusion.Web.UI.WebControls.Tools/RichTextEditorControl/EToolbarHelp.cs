namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl
{
	/// <summary>
	/// determines which tool button to handle by the RichTextEditor.
	/// </summary>
	internal enum EToolbarHelp
	{
		#region Declaration
		/// <summary>
		/// Help buttons, bounded by Min and Max.
		/// </summary>
		Min,				// start.
		About = Min,		// shows about dialog.
		Help,				// show help dialog.

		Max					// end.
		#endregion
	}
}

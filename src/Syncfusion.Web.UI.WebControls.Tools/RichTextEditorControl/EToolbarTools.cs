namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl
{
	/// <summary>
	/// determines which tool button to handle by the RichTextEditor.
	/// </summary>
	internal enum EToolbarTools
	{
		#region Declaration
		/// <summary>
		/// Tools buttons, bounded by Min and Max.
		/// </summary>
		Min,				// start.
		IncSize = Min,		// edit area zoom in.
		DecSize,			// edit area zoom out.
		WindowRefresh,		// refresh editor window.
		FullScreen,			// full screen mode, show only edit area.
		
		Max					// end.
		#endregion
	}
}

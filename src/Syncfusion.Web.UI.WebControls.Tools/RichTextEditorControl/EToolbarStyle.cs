namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl
{
	/// <summary>
	/// determines which tool button to handle by the RichTextEditor.
	/// </summary>
	internal enum EToolbarStyle
	{
		#region Declaration
		/// <summary>
		/// Style combos, bounded by Min and Max.
		/// </summary>
		Min,				// start.
		ForeColor = Min,	// combo displays color list.
		BackColor,			// combo displays color list.
		FontSize,			// combo displays font size list.
		FontFamily,			// combo displays font family list.
		Style,				// combo displays style list.

		Max					// end.
		#endregion
	}
}

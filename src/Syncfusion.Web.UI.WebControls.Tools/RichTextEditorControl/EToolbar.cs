namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl
{
	/// <summary>
	/// determines which toolbar to handle by the RichTextEditor.
	/// </summary>
	internal enum EToolbar
	{
		#region Declaration
		/// <summary>
		/// Toolbar set bounded by Min and Max. Add new toolbars before Max.
		/// </summary>
		Min,				// start.
		Standard = Min,		// standard toolbar.
		Edit,				// edit toolbar.
		Format,				// format toolbar.
		Insert,				// insert toolbar.
		Table,				// table toolbar.
		Style,				// style toolbar.
		Tools,				// tools toolbar.
		Help,				// help toolbar.

		Max					// end.
		#endregion
	}
}

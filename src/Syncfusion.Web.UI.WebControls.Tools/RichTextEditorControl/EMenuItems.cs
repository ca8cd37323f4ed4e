namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl
{
	/// <summary>
	/// specifies which image is being handled by the RichTextEditor.
	/// </summary>
	internal enum EMenuItems
	{
		#region Declaration 
		/// <summary>
		/// Menu groups are bounded by Min and Max. Inserting in the middle shifts the values of
		/// later entries.
		/// </summary>
		Min,					// start.
		File = Min,				// actions that read/writes from/to Editor's document.
		Edit,					// actions that performs an editing operation over document.
		View,					// actions that shows or hide an item.
		Insert,					// actions that insert an element.
		Table,					// actions that handles an html table.
		Help,					// real help.
		Max						// end.
		#endregion
	}
}

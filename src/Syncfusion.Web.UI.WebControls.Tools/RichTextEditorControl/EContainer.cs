namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl {
	/// <summary>
	/// is used to specify a container for quick client to server access.
	/// </summary>
	internal enum EContainer
	{
		#region Declaration
		/// <summary>
		/// Min and Max mark the range, so loops can run from Min up to Max. New containers must go
		/// before Max.
		/// </summary>
		Min,			// start.
		
		Left = Min,	// Left Container.
		Right,		// Right Container.
		Center,		// Center Container.
		Top,		// Top Container.
		Bottom,		// Bottom Container.

		Max			// end.
		#endregion
	}
}

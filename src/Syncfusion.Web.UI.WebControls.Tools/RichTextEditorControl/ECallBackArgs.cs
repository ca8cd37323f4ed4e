namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl {
	/// <summary>
	/// Callback Enumeration
	/// </summary>
	internal enum ECallBackArgs
	{
		#region Declaration
		// start enumeration
		Min,
		// None
		None = Min,
		// You Must Add Enumeration Before This.
		Max,
		#endregion
	}
}

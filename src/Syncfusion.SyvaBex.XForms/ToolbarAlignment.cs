namespace Syncfusion.SyvaBex.XForms {
	/// <summary>
	/// Enum ToolbarAlignment is used to define toolbar alignment.
	/// </summary>
	public enum ToolbarAlignment
	{
		/// <summary>
		/// These alignment values run from Start through Center to End.
		/// </summary>
		Start,
		Center,
		End
	}
	
}

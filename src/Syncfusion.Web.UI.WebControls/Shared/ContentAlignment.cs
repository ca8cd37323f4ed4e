namespace Syncfusion.Web.UI.WebControls.Shared
{	
	/// <summary>
	/// Specifies a alignment for an object.
	/// </summary>	
	public enum ContentAlignment
	{
		/// <summary>
		/// Left is 0 and is the default alignment.
		/// </summary>
		Left,
		Center,
		Right
	}
}

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	/// <summary>
	/// This enumeration is used to specify the state of the Image of TabItems.
	/// </summary>
	public enum EImagePosition 
	{
		/// <summary>
		///  Sets the left image.
		/// </summary>
		Left,
		/// <summary>
		///Sets the  centre image.
		/// </summary>
		Center,
		/// <summary>
		///Sets the  close image.
		/// </summary>
		Close,
		/// <summary>
		///  Sets the right image.
		/// </summary>
		Right
	}
}

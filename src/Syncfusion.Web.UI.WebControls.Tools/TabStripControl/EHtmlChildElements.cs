namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	/// <summary>
	/// delimiter and counter for enum values
	/// </summary>
	public enum EHtmlChildElements
	{
		/// <summary>
		/// first element of the enumeration
		/// </summary>
		Min,
		/// <summary>
		/// theme css for hte item
		/// </summary>
		ItemCSS = Min,
		/// <summary>
		/// cell for storing image and text
		/// </summary>
		ImageCell,
		/// <summary>
		/// container for image and text
		/// </summary>
		ImageContainer,
		/// <summary>
		/// image css
		/// </summary>
		ImageCSS,
		/// <summary>
		/// cell for left image
		/// </summary>
		LeftImageCell,
		/// <summary>
		/// stores the text of the item
		/// </summary>
		TextCell,
		/// <summary>
		/// cell for right image
		/// </summary>
		RigthImageCell,
		/// <summary>
		/// container for left image
		/// </summary>
		LeftImageContainer,
		/// <summary>
		/// container for item text
		/// </summary>
		TextContainer, 
		/// <summary>
		/// container for right image 
		/// </summary>
		RightImageContainer, 
		/// <summary>
		/// css of the left image
		/// </summary>
		LeftImageCSS,
		/// <summary>
		/// css of the right image
		/// </summary>
		RigthImageCSS,
		/// <summary>
		/// cell for close .gif
		/// </summary>
		CloseImageCell,
		/// <summary>
		/// container for close.gif
		/// </summary>
		CloseImageContainer,
		/// <summary>
		/// css for close.gif
		/// </summary>
		CloseImageCSS,
		/// <summary>
		/// the elements of a scrolled panel: its scroll buttons' container, and the image
		/// containers and images of its up (left) and down (right) buttons
		/// </summary>
		ContainerElement,
		ImageDivScrollUp,
		ImageDivScrollDown,
		ImageScrollUp,
		ImageScrollDown,
		/// <summary>
		/// end of enumeration, no value
		/// </summary>
		Max
	}
}

using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	/// <summary>
	/// Represents a panel that can scroll its content.
	/// </summary>
	public interface IScrollPanel
	{
		/// <summary>
		/// Gets or sets whether the scrolling is enabled.
		/// </summary>
		bool ScrollingEnabled {get; set;}

		/// <summary>
		/// Gets the client id of the panel.
		/// </summary>
		string ClientID {get;}

		/// <summary>
		/// Gets the host of the panel.
		/// </summary>
		IItemHost Host {get;}

		/// <summary>
		/// Gets the path of a scroll image.
		/// </summary>
		/// <param name="bFirstImg">True for the first scroll image, false for the second one.</param>
		/// <param name="bIsHoverImg">True for the hover image.</param>
		/// <returns>The path of the image.</returns>
		string GetScrollImagePath(bool bFirstImg, bool bIsHoverImg);
	}

	/// <summary>
	/// Represents a panel that scrolls its content horizontally.
	/// </summary>
	public interface IHorizontalScrollPanel : IScrollPanel
	{
		/// <summary>
		/// Looks and images of the left and right scroll buttons; the hover images are used while
		/// the mouse is over a button.
		/// </summary>
		string ScrollLeftLook {get; set;}
		string ScrollRightLook {get; set;}
		string ScrollLeftImage {get; set;}
		string ScrollLeftImageHover {get; set;}
		string ScrollRightImage {get; set;}
		string ScrollRightImageHover {get; set;}
		/// <summary>
		/// Width of the horizontal scroll area, as a Web Forms Unit.
		/// </summary>
		Unit ScrollWidth {get; set;}
	}

	/// <summary>
	/// Represents a panel that scrolls its content vertically.
	/// </summary>
	public interface IVerticalScrollPanel : IScrollPanel
	{
		/// <summary>
		/// Looks and images of the up and down scroll buttons; the hover images are used while the
		/// mouse is over a button.
		/// </summary>
		string ScrollUpLook {get; set;}
		string ScrollDownLook {get; set;}
		string ScrollUpImage {get; set;}
		string ScrollUpImageHover {get; set;}
		string ScrollDownImage {get; set;}
		string ScrollDownImageHover {get; set;}
		/// <summary>
		/// Height of the vertical scroll area, as a Web Forms Unit.
		/// </summary>
		Unit ScrollHeight {get; set;}
	}
}

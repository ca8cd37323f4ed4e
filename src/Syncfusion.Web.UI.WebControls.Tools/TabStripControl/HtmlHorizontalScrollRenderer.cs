namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	/// <summary>
	/// This is the renderer class which is used for creating the html structure of the scroll panel for the Horizontal Look of the tabstrip 
	/// </summary>	
	public class HtmlHorizontalScrollRenderer : HtmlScrollRenderBase
	{
		#region Methods overridden from HtmlRenderBase

		/// <summary>
		/// Method to get the hover image url
		/// </summary>
		/// <param name="tpPanel">The panel which holds all the tabs</param>
		/// <param name="bScrollUp">The flag indicating down or up</param>
		/// <returns>The valid image url</returns>
		protected override string GetHoverImageURL( TabPanel tpPanel, bool bScrollUp )
		{
			// For a horizontal strip, "up" means the left button and "down" means the right
			// button.
			string sImageURL = bScrollUp ? tpPanel.ScrollLeftImageHover : tpPanel.ScrollRightImageHover;
			return sImageURL;
		}

		/// <summary>
		/// Method to get the image url
		/// </summary>
		/// <param name="tpPanel">The panel which holds all the tabs</param>
		/// <param name="bScrollUp">The flag indicating down or up</param>
		/// <returns>The valid image url</returns>
		protected override string GetImageURL( TabPanel tpPanel, bool bScrollUp )
		{		
			// A URL that matches GetDefaultImageURL makes the base class use the embedded
			// resource.
			string sImageURL = bScrollUp ? tpPanel.ScrollLeftImage : tpPanel.ScrollRightImage;
			return sImageURL;
		}

		/// <summary>
		/// Method to get the default image url depending on the Horizontal layout
		/// </summary>
		/// <param name="bScrollUp">The flag indicating down or up</param>
		/// <returns>The default valid image url</returns>
		protected override string GetDefaultImageURL( bool bScrollUp )
		{
			// These names are compared with the configured URL to tell whether a custom image has
			// been set.
			string sImageURL = bScrollUp ? "scroll_left.gif" : "scroll_right.gif";
			return sImageURL;
		}
		#endregion //Methods overridden from HtmlRenderBase
	}
}

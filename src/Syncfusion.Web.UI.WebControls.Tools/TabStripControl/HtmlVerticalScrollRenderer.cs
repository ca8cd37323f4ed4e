namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	/// <summary>
	/// This is the renderer class which is used for creating the html structure of the scroll panel for the Vertical Look of the tabstrip 
	/// </summary>	
	public class HtmlVerticalScrollRenderer : HtmlScrollRenderBase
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
			// For a vertical strip, bScrollUp maps straight to the up and down hover images.
			string sImageURL = bScrollUp ? tpPanel.ScrollUpImageHover : tpPanel.ScrollDownImageHover;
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
			// A value equal to GetDefaultImageURL counts as "not customised" in the base class.
			string sImageURL = bScrollUp ? tpPanel.ScrollUpImage : tpPanel.ScrollDownImage;
			return sImageURL;
		}

		/// <summary>
		/// Method to get the default image url depending on the Vertical layout
		/// </summary>
		/// <param name="bScrollUp">The flag indicating down or up</param>
		/// <returns>The default valid image url</returns>
		protected override string GetDefaultImageURL( bool bScrollUp )
		{
			// The file names must match the default property values exactly for the embedded
			// resource path to be chosen.
			string sImageURL = bScrollUp ? "scroll_up.gif" : "scroll_down.gif";
			return sImageURL;
		}
		#endregion //Methods overridden from HtmlRenderBase
	}
}

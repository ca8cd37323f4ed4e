namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	/// <summary>
	/// Holds the default image URLs, CSS classes and values for the tab panels
	/// </summary>
	public class TabPanelDefaults
	{
		/// <summary>
		/// The Relative path to the images
		/// </summary>
		public const string ImagePathRoot = "images";
		/// <summary>
		/// The Image for the arrow that directs to the child nodes
		/// </summary>
		public const string ImageArrow = "arr.gif";
		/// <summary>
		/// Gets the image used for Right To Left languages.
		/// </summary>
		public const string ImageArrowRTL = "arr_rtl.gif";
		/// <summary>
		/// Gets the image used for the green check list item.
		/// </summary>
		public const string ImageCheck = "check.gif";
		/// <summary>
		/// Gets the scrolling up image.
		/// </summary>
		public const string ScrollUpImage = "scroll_up.gif";
		/// <summary>
		/// gets the scrolling down image.
		/// </summary>
		public const string ScrollDownImage = "scroll_down.gif";
		/// <summary>
		/// Gets the scrolling right image.
		/// </summary>
		public const string ScrollRightImage = "scroll_right.gif";
		/// <summary>
		/// Gets the scrolling left image.
		/// </summary>
		public const string ScrollLeftImage = "scroll_left.gif";
		/// <summary>
		/// The default value for the Selected property.
		/// </summary>
		public const bool Selected = false;
		/// <summary>
		/// The default value of ContentPosition
		/// </summary>
		public const TabChildItemsPosition ChildItemsPosition = Syncfusion.Web.UI.WebControls.Tools.TabChildItemsPosition.Inherit;
		/// <summary>
		/// The default value for the TextPosition property.
		/// </summary>
		public const TabTextLayout TextPositon = Syncfusion.Web.UI.WebControls.Tools.TabTextLayout.Inherit;
		/// <summary>
		/// The default value for the ChildLayout property.
		/// </summary>
		public const TabLayout ChildLayout = Syncfusion.Web.UI.WebControls.Tools.TabLayout.Inherit;
		/// <summary>
		/// The default value for the ImageAndTextPosition property.
		/// </summary>
		public const TabImageAndTextPosition ImageAndTextPosition = Syncfusion.Web.UI.WebControls.Tools.TabImageAndTextPosition.Inherit;
		/// <summary>
		/// The default value for the TextAlign property.
		/// </summary>
		public const TabTextAlign TextAlign = Syncfusion.Web.UI.WebControls.Tools.TabTextAlign.Left;
		/// <summary>
		/// The default value for the PanelCSSClass property.
		/// </summary>
		public const string PanelCSSClass = "tabSubPanel";
		/// <summary>
		/// The default value for the ShowSeparators property.
		/// </summary>
		public const bool ShowSeparators = false;
		/// <summary>
		/// The default value for the EnableTextWrap property.
		/// </summary>
		public const bool TextWrap = true;
		/// <summary>
		/// Default url for an image separator placed after a selected 
		/// tab and before a
		/// normal tab.
		/// </summary>
		public const string SelectedStartImgURL = "selStart.gif";
		/// <summary>
		/// Default url for an image separator placed after a selected 
		/// tab and before a
		/// end of the tab strip.
		/// </summary>
		public const string SelectedEndImgURL = "selEnd.gif";
		/// <summary>
		/// Default url for an image separator placed after a normal 
		/// tab and before a
		/// start of the tab strip.
		/// </summary>
		public const string NormalStartImgURL = "nrmStart.gif";
		/// <summary>
		/// Default url for an image separator placed after a normal 
		/// tab and before a
		/// end of the tab strip.
		/// </summary>
		public const string NormalEndImgURL = "nrmEnd.gif";
		/// <summary>
		/// Default url for an image separator placed between two tabs
		/// when left tab is undefined and right one is selected.
		/// </summary>
		public const string SelectedNormalImgURL = "selLeft_nrmRight.gif";
		/// <summary>
		/// Default url for an image separator placed between two tabs
		/// when left tab is selected and right one is undefined.
		/// </summary>
		public const string NormalSelectedImgURL = "nrmLeft_selRight.gif";
		/// <summary>
		/// Default url for an image separator placed between two tabs
		/// when left and right tabs are undefined.
		/// </summary>
		public const string NormalNormalImgURL = "nrmLeft_nrmRight.gif";
		/// <summary>
		/// Default url for an image background of the normal tabs.
		/// </summary>
		public const string NormalBgImgURL = "nrmBg.gif";
		/// <summary>
		/// Default url for an image background of the selected tab.
		/// </summary>
		public const string SelectedBgImgURL = "selBg.gif";
		/// <summary>
		/// Default url for an image background of the child nodes default icon.
		/// </summary>
		public const string ChildBgImgURL = "chBg.gif";
		/// <summary>
		/// Default url for an image background of the child nodes panel.
		/// </summary>
		public const string ChildPanBgImgURL = "chpanBg.gif";
		/// <summary>
		/// Default url for an image background of a level 3 child nodes panel.
		/// </summary>
		public const string ChildLevel3PanBgImgURL = "chlevel3panbg.gif";
		/// <summary>
		/// Default css class for first spacing div in a strip.
		/// </summary>
		public const string FirstSeparatorCSS = "tabFirstSep";
		/// <summary>
		/// Default css class for spacing div between two tabs.
		/// </summary>
		public const string CenterSeparatorCSS = "tabCenterSep";
		/// <summary>
		/// Default css class for last spacing div in a strip.
		/// </summary>
		public const string LastSeparatorCSS = "tabLastSep";

		/// <summary>
		/// Private ctor so nobody can create instance of this class.
		/// </summary>
		private TabPanelDefaults()
		{
		}
	}
}

using System.Collections.Generic;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Themes
{
	/// <summary>
	/// The images of the skin the controls are drawn with, by key (see <see cref="ImageKeys"/>):
	/// a skin puts its images in <see cref="Images"/>, and the custom brushes are made from them.
	/// </summary>
	public static class CustomImages
	{
		private static readonly Dictionary<string, Bitmap> images = new Dictionary<string, Bitmap>();

		/// <summary>
		/// Gets the skin's images by key.
		/// </summary>
		public static Dictionary<string, Bitmap> Images
		{
			get { return images; }
		}

		/// <summary>
		/// Gets the skin's image for the key, or null when the skin has none.
		/// </summary>
		public static Bitmap GetImage( string key )
		{
			Bitmap image;
			return images.TryGetValue( key, out image ) ? image : null;
		}
	}

	/// <summary>
	/// The colours of the skin: those of the form borders, active and inactive.
	/// </summary>
	public static class CustomColorTable
	{
		private static Color formBorderColor = SystemColors.ActiveBorder;
		private static Color formBorderInactiveColor = SystemColors.InactiveBorder;

		public static Color FormBorderColor
		{
			get { return formBorderColor; }
			set { formBorderColor = value; }
		}

		public static Color FormBorderInactiveColor
		{
			get { return formBorderInactiveColor; }
			set { formBorderInactiveColor = value; }
		}
	}

	/// <summary>
	/// The keys of the skin images.
	/// </summary>
	public static class ImageKeys
	{
		public const string ScrollbarArrowBackgroundNormal = "ScrollbarArrowBackgroundNormal";
		public const string ScrollbarArrowBackgroundHighlight = "ScrollbarArrowBackgroundHighlight";
		public const string ScrollbarArrowBackgroundSelected = "ScrollbarArrowBackgroundSelected";
		public const string ScrollbarArrowUpNormal = "ScrollbarArrowUpNormal";
		public const string ScrollbarArrowUpHighlight = "ScrollbarArrowUpHighlight";
		public const string ScrollbarArrowUpSelected = "ScrollbarArrowUpSelected";
		public const string ScrollbarArrowDownNormal = "ScrollbarArrowDownNormal";
		public const string ScrollbarArrowDownHighlight = "ScrollbarArrowDownHighlight";
		public const string ScrollbarArrowDownSelected = "ScrollbarArrowDownSelected";
		public const string ScrollbarThumbBackgroundFillNormal = "ScrollbarThumbBackgroundFillNormal";
		public const string ScrollbarThumbBackgroundFillHighlight = "ScrollbarThumbBackgroundFillHighlight";
		public const string ScrollbarThumbBackgroundFillSelected = "ScrollbarThumbBackgroundFillSelected";
		public const string ScrollbarThumbBackgroundTopNormal = "ScrollbarThumbBackgroundTopNormal";
		public const string ScrollbarThumbBackgroundTopHighlight = "ScrollbarThumbBackgroundTopHighlight";
		public const string ScrollbarThumbBackgroundTopSelected = "ScrollbarThumbBackgroundTopSelected";
		public const string ScrollbarThumbBackgroundBottomNormal = "ScrollbarThumbBackgroundBottomNormal";
		public const string ScrollbarThumbBackgroundBottomHighlight = "ScrollbarThumbBackgroundBottomHighlight";
		public const string ScrollbarThumbBackgroundBottomSelected = "ScrollbarThumbBackgroundBottomSelected";
		public const string ScrollbarBackground = "ScrollbarBackground";
		public const string TabDockedPanelBackground = "TabDockedPanelBackground";
		public const string MenuDropDownTextBackgroundNormal = "MenuDropDownTextBackgroundNormal";
		public const string MenuBarsHeaderTextBackgroundHighlightedLeft = "MenuBarsHeaderTextBackgroundHighlightedLeft";
		public const string MenuBarsHeaderTextBackgroundHighlightedFill = "MenuBarsHeaderTextBackgroundHighlightedFill";
		public const string MenuBarsHeaderTextBackgroundHighlightedRight = "MenuBarsHeaderTextBackgroundHighlightedRight";
		public const string ButtonMini = "ButtonMini";
		public const string ButtonMiniDisabled = "ButtonMiniDisabled";
		public const string ButtonLeft = "ButtonLeft";
		public const string ButtonFill = "ButtonFill";
		public const string ButtonRight = "ButtonRight";
		public const string ButtonLeftDisabled = "ButtonLeftDisabled";
		public const string ButtonFillDisabled = "ButtonFillDisabled";
		public const string ButtonRightDisabled = "ButtonRightDisabled";
		public const string RibbonHeader = "RibbonHeader";
		public const string TabMDIHeaderPanelBackground = "TabMDIHeaderPanelBackground";
		public const string TabMDIHeaderPanelTabBackgroundFill = "TabMDIHeaderPanelTabBackgroundFill";
		public const string TabDockedPanelTabBackgroundFill = "TabDockedPanelTabBackgroundFill";
		public const string SideBarBottomImageLine = "SideBarBottomImageLine";
		public const string SideBarItemHeaderFill = "SideBarItemHeaderFill";
		public const string SideBarItemHeaderExpandedFill = "SideBarItemHeaderExpandedFill";
		public const string CommandBarBackground = "CommandBarBackground";
		public const string CaptionBorderUpInactive = "CaptionBorderUpInactive";
		public const string CaptionBorderUpActive = "CaptionBorderUpActive";
		public const string TabAutoHidePanelBackground = "TabAutoHidePanelBackground";
		public const string GridHeaderBackgroundSelected = "GridHeaderBackgroundSelected";
		public const string SideBarItemHeaderLeft = "SideBarItemHeaderLeft";
		public const string SideBarItemHeaderRight = "SideBarItemHeaderRight";
		public const string SideBarItemHeaderExpandedLeft = "SideBarItemHeaderExpandedLeft";
		public const string SideBarItemHeaderExpandedRight = "SideBarItemHeaderExpandedRight";
	}
}

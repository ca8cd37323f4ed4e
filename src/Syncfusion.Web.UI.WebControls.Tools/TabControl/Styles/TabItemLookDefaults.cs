/*
 * Holds the string constants that TabItemLook uses to initialise its fields, to restore defaults
 * in Reset(true, ...), and as "Cleared" markers. Reset(false, ...) writes the Cleared markers, and
 * MergeIn compares source fields against them to decide which values to copy. Each setting comes
 * as a pair of constants: the default, then its Cleared counterpart.
 */
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.TabControl.Styles
{
	public class TabItemLookDefaults
	{
		#region Const definitions

		public const string ID								= "";
        public const string LeftImageWidth = "";
            public const string LeftImageWidthCleared = "";
        public const string LeftImageHeight = "";
            public const string LeftImageHeightCleared = "";
        public const string RightImageWidth = "";
            public const string RightImageWidthCleared = "";
        public const string RightImageHeight = "";
            public const string RightImageHeightCleared = "";
        /// <summary>
        /// Padding defaults have no unit suffix, so TabItemLook parses them through Unit(string) as
        /// pixels: "10" becomes 10px on the left and right, and "5" becomes 5px on the top and
        /// bottom.
        /// </summary>
        public const string TextPaddingLeft = "10";
            public const string TextPaddingLeftCleared = "";
        public const string TextPaddingRight = "10";
            public const string TextPaddingRightCleared = "";
        public const string TextPaddingTop = "5";
            public const string TextPaddingTopCleared = "";
        public const string TextPaddingBottom = "5";
            public const string TextPaddingBottomCleared = "";

		#endregion

		public class TabItemCSSDefaults
		{
			public const string ItemCSS							= "TopItem";
				public const string ItemCSSCleared				= "";
			public const string ItemHoverCSS						= "TabHover";
				public const string ItemHoverCSSCleared			= "";
			public const string ItemSelectedCSS					= "SelectedTabCss";
				/// <summary>
				/// The Cleared marker equals the default "SelectedTabCss", so MergeIn never copies
				/// a source whose selected class still holds that default.
				/// </summary>
				public const string ItemSelectedCSSCleared		= "SelectedTabCss";
			public const string TextCellCSS						= "TextCell";
				public const string TextCellCSSCleared			= "";

			public const string LeftImageCSS					= "";
				public const string LeftImageCSSCleared			= "";
			public const string RightImageCSS					= "";
				public const string RightImageCSSCleared			= "";
		}
	}
}

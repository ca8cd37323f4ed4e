/*
 * Supplies the default CSS class names, image settings and look-state class names for group bar
 * items. Item parts and look states are mapped to their class names by casting an enum value to an
 * array index, so each array's order must match the order of its enum. Each part has a default set
 * and a cleared set. The cleared set is all empty strings, because every constant it uses is
 * empty. The autoformat constants add separate class names for top-level items, with a
 * right-to-left variant of each state.
 */
using System.Web.UI;
using System.Web.UI.HtmlControls;

using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	internal class GroupBarItemLookDefaults : CommonItemLookDefaults
	{
		#region Default Values Strings Representations

		// common
		public static readonly System.Web.UI.WebControls.Unit ImageWidth = System.Web.UI.WebControls.Unit.Parse("");
		/// <summary>
		/// ImageWidthStringCleared is a const, so it already has its value when this static field
		/// is initialized, even though it is declared further down.
		/// </summary>
		public static readonly System.Web.UI.WebControls.Unit ImageWidthCleared = System.Web.UI.WebControls.Unit.Parse(ImageWidthStringCleared);
		public const string StateDataStringRepresentation		= "(Expand to edit CSS set properties)";
		public const string LeftImageUrl						= "";
		public const string LeftImageUrlCleared					= "";
		public const string RightImageUrl						= "";
		public const string RightImageUrlCleared				= "";
		public const string ImageWidthString					= "";
		public const string ImageWidthStringCleared			= "";
		public static readonly System.Web.UI.WebControls.Unit ImageHeight = System.Web.UI.WebControls.Unit.Parse("");
		/// <summary>
		/// As with ImageWidthCleared, this reads a const declared below, so the order of
		/// declaration does not change the result.
		/// </summary>
		public static readonly System.Web.UI.WebControls.Unit ImageHeightCleared = System.Web.UI.WebControls.Unit.Parse(ImageHeightStringCleared);
		public const string ImageHeightString					= "";
		public const string ImageHeightStringCleared			= "";
		public const string ItemCSSClass						= "groupBarItemDef";
		public const string ItemCSSClassDisabled				= "groupBarItemDisabled";
		public const string LeftImageCellCSSClass				= "groupBarImgLeftCell";
		public const string TextCellCSSClass					= "groupBarTextCell";
		public const string RightImageCellCSSClass				= "groupBarImgRightCell";
		public const string LeftImageContainerCSSClass			= "groupBarImgLeftCont";
		public const string TextContainerCSSClass				= "groupBarTextCont";
		public const string TextContCSSClassDisabled			= "groupBarTextCont";
		public const string RightImageContainerCSSClass			= "groupBarImgRightCont";
		public const string LeftImageCSSClass					= "groupBarImgLeftCSS";
		public const string RightImageCSSClass					= "groupBarImgRightCSS";
		public const string ImageContainerCSSClass				= "groupBarImgCont";
		public const string ImageContainerCSSClassCleared		= "";
		public const string ImageCSSClass						= "groupBarImgCSS";
		public const string ImageCSSClassCleared				= "";
		public const string ImageURL							= "";
		public const string ImageURLCleared						= "";
		// look states defaults
		public const string ItemCSSClass_Default				= "groupBarItemDef";
		public const string ItemCSSClass_Hover					= "groupBarItemHover";
		public const string ItemCSSClass_Expanded				= "groupBarItemExp";
		public const string ItemCSSClass_Pushed					= "groupBarItemPushed";
		// autoformat styles
		public const string AutoFormatRootItemCSSClass_Disabled = "groupBarTopItemDisabled";
		public const string AutoFormatRootItemCSSClass_Default	= "groupBarTopItemDef";
		public const string AutoFormatRootItemCSSClass_Hover	= "groupBarTopItemHover";
		public const string AutoFormatRootItemCSSClass_Expanded	= "groupBarTopItemExp";
		public const string AutoFormatRootItemCSSClass_Pushed	= "groupBarTopItemPushed";
		public const string AutoFormatRootItemCSSClass_Disabled_RTL = "groupBarTopItemDisabled_rtl";
		public const string AutoFormatRootItemCSSClass_Default_RTL	= "groupBarTopItemDef_rtl";
		public const string AutoFormatRootItemCSSClass_Hover_RTL	= "groupBarTopItemHover_rtl";
		public const string AutoFormatRootItemCSSClass_Expanded_RTL	= "groupBarTopItemExp_rtl";
		public const string AutoFormatRootItemCSSClass_Pushed_RTL	= "groupBarTopItemPushed_rtl";
		// state strings
		private static readonly string[] c_asGroupBarItemsStates = 
			new string[] 
			{
				ItemCSSClass_Default,
				ItemCSSClass_Hover,
				ItemCSSClass_Expanded,
				ItemCSSClass_Pushed,
			};
		// html element look defaults
		private static readonly string[] c_asItemLooksCleared = 
			new string[] 
			{   
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				ImageContainerCSSClassCleared,
				ImageCSSClassCleared,
			};
		/// <summary>
		/// Has one entry per EGroupBarHtmlChildElements value, in enum order, and holds the same
		/// number of entries as c_asItemLooksCleared. For example, enum value 0 maps to
		/// ItemCSSClass and value 10 maps to ImageCSSClass.
		/// </summary>
		private static readonly string[] c_asItemLooks = 
			new string[] 
			{   
				ItemCSSClass,
                LeftImageCellCSSClass,
				TextCellCSSClass,
				RightImageCellCSSClass,
				LeftImageContainerCSSClass,
				TextContainerCSSClass,
				RightImageContainerCSSClass,
				LeftImageCSSClass,
				RightImageCSSClass,
				ImageContainerCSSClass,
				ImageCSSClass,
			};
		#endregion

		#region Accessors
		/// <summary>
		/// Does no bounds check, so any enum value not backed by an entry in c_asItemLooks throws.
		/// </summary>
		public static string GetItemLookDefault(EGroupBarHtmlChildElements eGroupBarHtml)
		{
			string sDefault = c_asItemLooks[(int)eGroupBarHtml];
			return sDefault;
		}
		
		/// <summary>
		/// Indexes the cleared array the same way, so for a given part it returns the counterpart
		/// of GetItemLookDefault's result.
		/// </summary>
		public static string GetItemLookDefaultCleared(EGroupBarHtmlChildElements eGroupBarHtml)
		{
			string sDefault = c_asItemLooksCleared[(int)eGroupBarHtml];
			return sDefault;
		}

		public static string GetGroupBarItemState(EGroupBarLookState eState)
		{
			string sState = c_asGroupBarItemsStates[(int)eState];
			return sState;
		}

		#endregion
	}
}

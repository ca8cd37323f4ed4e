/*
 * Supplies the constant CSS class names that ItemLookCSSSet.Reset and IsDefault read, plus
 * per-size and image constants. CSSSetDefaults holds two parallel arrays indexed by the integer
 * value of ItemLookCSSSet.EHtmlChildElements: one of default class names and one of cleared
 * values. A third array gives the item class for each toolbar look state. Entry order in each
 * parallel array must match the enum (Item, ImageCell, TextCell, ImageContainerCSS, ImageCSS,
 * TextCSS), and Max sizes both arrays at six.
 */
using System.Windows.Forms;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar 
{
	public class ItemLookDefaults
	{
		public const string ID								= "";
		public const string ImageWidth 						= "";
		public const string ImageWidthCleared 				= "";
		public const string ImageHeight						= "";
		public const string ImageHeightCleared				= "";
		public const string ItemWidth						= "";
		public const string ItemWidthCleared 				= "";
		public const string ItemHeight 						= "";
		public const string ItemHeightCleared 				= "";
		public const string ImageURL 						= "";
		public const string ImageURLCleared		 			= "";

		/// <summary>
		/// With this private constructor, only the constants and the nested type are used, and no
		/// instance can be created from outside.
		/// </summary>
		private ItemLookDefaults()
		{
		}

		// ItemLook CSS set defaults
		public class CSSSetDefaults
		{									
			#region Constants
			#region Cleared vs Not Cleared
			public const string ItemDefaultCSSClass						= "toolbarItem";
			public const string ItemHoverCSSClass         				= "toolbarItemHover";
			public const string ItemActiveCSSClass        				= "toolbarItemActive";
			public const string ItemPushedCSSClass        				= "toolbarItemPushed";
			public const string ItemCSSClassDisabled      				= "toolbarItemDisabled";
			public const string ItemCSSClassCleared						= "";
			public const string ImageCSSClass							= "toolbarImage";
			public const string ImageCSSClassCleared					= "";
			public const string TextCSSClass							= "toolbarContainerText";
			public const string TextCSSClassCleared						= "";
			public const string ImageCellCSSClass						= "toolbarImageCell";
			public const string ImageCellCSSClassCleared				= "";
			public const string ImageContainerCSSClass					= "toolbarImageContainer";
			public const string ImageContainerCSSClassCleared			= "";
			public const string TextCellCSSClass						= "toolbarTextCell";
			public const string TextCellCSSClassCleared					= "";
			#endregion
			/// <summary>
			/// Holds the same text that ItemLookCSSSet.ToString returns.
			/// </summary>
			public const string ExpandCSSText				= "(Expand to edit CSS set properties)";
			#endregion
            #region Static fields
			// ToolBar item defaults based on the state of the ToolBar.
			static private readonly string [] c_asDefaultToolBarItemLookState
				= new string[] {   ItemLookDefaults.CSSSetDefaults.ItemDefaultCSSClass, 
													  ItemLookDefaults.CSSSetDefaults.ItemHoverCSSClass, 
													  ItemLookDefaults.CSSSetDefaults.ItemActiveCSSClass, 
													  ItemLookDefaults.CSSSetDefaults.ItemPushedCSSClass
												  };

			/// <summary>
			/// Looks up the state's integer value in the four-entry array, so only values 0 to 3
			/// are valid; for example, 1 gives "toolbarItemHover", and anything else throws
			/// IndexOutOfRangeException. Reset handles the disabled item state separately before it
			/// reaches this call.
			/// </summary>
			public static string GetDefaultToolBarItemLookState(EToolBarLookState eState)
			{
				string sCSSClassName = c_asDefaultToolBarItemLookState[(int)eState];
				return sCSSClassName;
			}
			// What gets applied to an empty toolbar item
			static private readonly string[] c_asDefaultsItemLooksCSSsCleared =
				new string [(int)ItemLookCSSSet.EHtmlChildElements.Max] {ItemLookDefaults.CSSSetDefaults.ItemCSSClassCleared
																		, ItemLookDefaults.CSSSetDefaults.ImageCellCSSClassCleared
																		, ItemLookDefaults.CSSSetDefaults.TextCellCSSClassCleared
																		, ItemLookDefaults.CSSSetDefaults.ImageContainerCSSClassCleared
																		, ItemLookDefaults.CSSSetDefaults.ImageCSSClassCleared
																		, ItemLookDefaults.CSSSetDefaults.TextCSSClassCleared
																	  };
			/// <summary>
			/// Reset calls this for ImageCell through TextCSS when it is not restoring defaults, so
			/// each of those members gets the cleared entry at the same index.
			/// </summary>
			public static string GetDefaultItemLookCSSSetCleared(ItemLookCSSSet.EHtmlChildElements eCssPropertyNames)
			{
				string sCSSClassName = c_asDefaultsItemLooksCSSsCleared[(int)eCssPropertyNames];
				return sCSSClassName;
			}
			// What gets applied to a toolbar item when its ToolBar applies the default cascade.
			static private readonly string [] c_asDefaultsItemLooksCSSs
				= new string[(int)ItemLookCSSSet.EHtmlChildElements.Max]
			{ 
			  ItemLookDefaults.CSSSetDefaults.ItemDefaultCSSClass
			, ItemLookDefaults.CSSSetDefaults.ImageCellCSSClass
			, ItemLookDefaults.CSSSetDefaults.TextCellCSSClass
			, ItemLookDefaults.CSSSetDefaults.ImageContainerCSSClass
			, ItemLookDefaults.CSSSetDefaults.ImageCSSClass
			, ItemLookDefaults.CSSSetDefaults.TextCSSClass
			};

			/// <summary>
			/// Reset uses this when restoring defaults, and IsDefault compares against it. Entry 0
			/// equals the state-0 entry of the toolbar state array, so an item reset in look state
			/// 0 reads as default.
			/// </summary>
			public static string GetDefaultItemLookCSSSet(ItemLookCSSSet.EHtmlChildElements eCssPropertyNames)
			{
				string sCSSClassName = c_asDefaultsItemLooksCSSs[(int)eCssPropertyNames];
				return sCSSClassName;
			}
			#endregion
		}
	}
}

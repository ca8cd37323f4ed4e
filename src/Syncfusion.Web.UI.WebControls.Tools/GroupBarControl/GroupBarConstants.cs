/*
 * Gathers the fixed strings the GroupBar uses for file names, client side attribute names and
 * event names, and maps three enums to strings by indexing arrays with the enum's integer value.
 * Each lookup array must keep the same order as its enum, because the enum value is the array
 * index.
 */
#region Using directives

using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Shared.Common;

#endregion

namespace  Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{

	/// <summary>
	/// This class is for defining all defaults for the styles of the GroupBar controls items.
	/// </summary>
	internal class GroupBarConstants
	{

		#region Attribute Defaults

		public const string DefaultCSSLink = "Groupbar_Default.css";
		public const string DefaultImageArrowLink = "down.gif";
		public const string DefaultScriptLink = "groupbar.js";
		public const string DefaultScriptLink_Scroll = "scroll.js";
		public const string AttributePart_Image = "Img";
		public const string AttributePart_Class = "Class";
		public const string AttributePart_ChildPanel = "_ChldPnl";
		public const string ClientDataAttribute_ClientTarget = "ClntTarget";
		public const string ClientCEVAttribute_ClientOnItemSelect = "ClientOnItemSelect";
		public const string ClientCEVAttribute_ClientOnItemMouseOver = "ClientOnItemMouseOver";
		public const string ClientCEVAttribute_ClientOnItemMouseOut = "ClientOnItemMouseOut";
		public const string ClientCEVAttribute_ClientOnItemExpand = "ClientOnItemExpand";
		public const string ClientCEVAttribute_ClientOnItemCollapse = "ClientOnItemCollapse";

		/// <summary>
		/// Indexed by the integer value of an EServerEvents value, so reordering these entries
		/// changes which name each event gets.
		/// </summary>
		private static readonly string[] c_asServerEventNames =
		{
			"Select", "Expand", "Collapse"
		};

		/// <summary>
		/// A cast value of 1 returns "Expand"; a value below 0 or above 2 throws
		/// IndexOutOfRangeException, since no range check is made.
		/// </summary>
		public static string GetEventName(EServerEvents eEvent)
		{
			string sEventName = c_asServerEventNames[(int)eEvent];
			return sEventName;
		}

		/// <summary>
		/// All members are constants or static, so an instance carries no state.
		/// </summary>
		public GroupBarConstants()
		{
		}
		#endregion

		#region Item Defaults

		internal class ItemConstants
		{
			/// <summary>
			/// Begins with a dot, so this is not a complete call on its own and needs a name placed
			/// in front of it.
			/// </summary>
			public const string ClientDOMAttribute_ImgOnClick = ".ImgOnClick(this, event)";
			public const string ClientDOMAttribute_IsItemContainer = "IsItemContainer";
			public const string ClientDOMAttribute_IsExpCollImage = "IsExpCollImg";
			public const string ClientDOMAttribute_IsItem = "IsItem";
			public const string ClientDOMAttribute_ItemIdx = "ItemIdx";

			public const string ClientDataAttribute_ClientID = "ClntID";
			public const string ClientDataAttribute_ClientText = "ClntText";
			public const string ClientDataAttribute_ClientTooltip = "ClntTooltip";
			public const string ClientDataAttribute_ClientIsDisabled = "ClntIsDisabled";
			public const string ClientDataAttribute_ClientIsChecked = "ClntIsChecked";
			public const string ClientDataAttribute_ClientNavigateURL = "ClntNaviURL";
			public const string ClientDataAttribute_ClientSelectable = "ClntSelectable";
			public const string ClientDataAttribute_ClientExpanded = "ClntExpanded";
			public const string ClientDataAttribute_ClientHasSubNodes = "ClntHasSubNodes";
			public const string ClientDataAttribute_ClientLevel = "ClntLevel";
			public const string ClientDataAttribute_PageViewID = "ClntPageViewID";
			public const string ClientDataAttribute_TemplateID = "ClntTemplID";
			public const string ClientDataAttribute_ClientSelected = "ClntSelected";

			public const string ClientCEVAttribute_AutoPostBackOnItemExpand = "PostBackOnExpand";
			public const string ClientCEVAttribute_AutoPostBackOnItemCollapse = "PostBackOnCollapse";
			public const string ClientCEVAttribute_AutoPostBackOnItemSelect = "PostBackOnSelect";

			
			public const string Hidden = "hidden";
			public const string ImageURL= "ImageURL";
			public const string ImageHoverURL= "ImageHoverURL";
			public const string Attribute_ExpandLineImageSRC = "ExpImgSrc";
			public const string Attribute_CollapseLineImageSRC = "CollImgSrc";
		}

		#endregion

		/// <summary>
		/// Holds four state names looked up by the integer value of an EGroupBarLookState, so the
		/// order here must follow that enum.
		/// </summary>
		private static readonly string[] c_asTabItemLookStates =
		{
			"Default", "Hover", "Expanded", "Pushed"
		};

		/// <summary>
		/// A look state whose integer value is 2 yields "Expanded"; values outside 0 to 3 throw
		/// IndexOutOfRangeException.
		/// </summary>
		public static string GetToolBarItemLookStateString(EGroupBarLookState eLookState)
		{
			string sToolBarItemLookStateString =
				c_asTabItemLookStates[(int)eLookState];
			return sToolBarItemLookStateString;
		}


		/// <summary>
		/// Eleven client ID suffixes indexed by the integer value of EGroupBarHtmlChildElements; an
		/// enum member without a matching entry here makes its lookup fail.
		/// </summary>
		private static readonly string[] c_asDefaultItemLooksIDParts =
		{
			"", "_ILC", "_TC", "_IRC", "_ILCnt", "_TCnt", "_IRCnt", "_ILCs", "_IRCs", "_ICnt", "_ICs"
		};

		/// <summary>
		/// Index 1 returns "_ILC" and index 10 returns "_ICs"; an index of 11 or more throws
		/// IndexOutOfRangeException.
		/// </summary>
		public static string GetPartOfClientID(EGroupBarHtmlChildElements eItem)
		{
			string sItemIDPart = c_asDefaultItemLooksIDParts[(int)eItem];
			return sItemIDPart;
		}



	}
}

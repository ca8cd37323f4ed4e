using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// Represents a key object store for default values for item looks.
	/// </summary>
	public class MenuItemLookDefaults : CommonItemLookDefaults
	{
		#region Item consts

		/// <summary>
		/// Default css class for enabled menu panel item.
		/// </summary>
		public const string ItemCSSClass						= "menuPanelItem";
		/// <summary>
		/// Default css class for disabled menu panel item.
		/// </summary>
		public const string ItemCSSClassDisabled				= "menuPanelItemDisabled";
		/// <summary>
		/// Default css class for selected menu panel item.
		/// </summary>
		public const string ItemCSSClass_Selected				= "menuPanelItem_Selected";
		/// <summary>
		/// Default css class for item hovered over.
		/// </summary>
		public const string ItemCSSClass_Hover					= "menuPanelItem_Hover";
		/// <summary>
		/// Default css class for expanded menu panel item.
		/// </summary>
		public const string ItemCSSClass_Expanded				= "menuPanelItem_Expanded";
		/// <summary>
		/// Default css class for active menu panel item.
		/// </summary>
		public const string ItemCSSClass_Active					= "menuPanelItem_Active";

		/// <summary>
		/// Default css class for disabled and hovered over menu panel item.
		/// </summary>
		public const string ItemCSSClassDisabled_Hover			= "menuPanelItemDisabled_Hover";
		/// <summary>
		/// Default css class for disabled and expanded menu panel item.
		/// </summary>
		public const string ItemCSSClassDisabled_Expanded		= "menuPanelItemDisabled_Expanded";
		/// <summary>
		/// Default css class for active and disabled menu panel item.
		/// </summary>
		public const string ItemCSSClassDisabled_Active			= "menuPanelItemDisabled_Active";
		#endregion

		#region Parts consts

		/// <summary>
		/// Default css class for left image cell of the menu panel item.
		/// </summary>
		public const string LeftImageCellCSSClass				= "menuImgCell";
		/// <summary>
		/// Default css class for text cell of the menu panel item. 
		/// </summary>
		public const string TextCellCSSClass					= "menuImgCell";
		/// <summary>
		/// Default css class for right image cell of the menu panel item.
		/// </summary>
		public const string RightImageCellCSSClass				= "menuArrCell";
		/// <summary>
		/// Default css class for left image container of the menu panel item.
		/// </summary>
		public const string LeftImageContainerCSSClass			= "menuImgCont";
		/// <summary>
		/// Default css class for text container of the menu panel item.
		/// </summary>
		public const string TextContainerCSSClass				= "menuTextCont";
		/// <summary>
		/// Default css class for right image container of the menu panel item. 
		/// </summary>
		public const string RightImageContainerCSSClass			= "menuArrCont";
		/// <summary>
		/// Default css class for left image of the menu panel item.
		/// </summary>
		public const string LeftImageCSSClass					= "menuImg";
		/// <summary>
		/// Default css class for right image of the menu panel item.
		/// </summary>
		public const string RightImageCSSClass					= "menuArr";
		#endregion
	}
}

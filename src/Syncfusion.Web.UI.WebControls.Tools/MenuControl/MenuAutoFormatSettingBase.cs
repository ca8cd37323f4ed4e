using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// The settings of the menu's auto format: the class of its root element (the format's style
	/// sheet styles the menu under it) and whether the items of the root panel are drawn in a
	/// root look of their own (menuRootPanelItem and its state classes) rather than the default
	/// look. The base is the menu's own settings (no auto format).
	/// </summary>
	internal class MenuAutoFormatSettingBase : CommonAutoFormatBase
	{
		public MenuAutoFormatSettingBase(IAutoFormat iHost) : base(iHost)
		{
		}

		public override string ControlRootCssClass
		{
			get { return MenuCSSManagerBase.DefaultControlRootElementClass; }
		}

		/// <summary>
		/// Whether the root panel's items take the root look.
		/// </summary>
		internal virtual bool NeedToCreateRootLook()
		{
			return false;
		}

		/// <summary>
		/// The look of the root panel's items: the root item class with the state parts of the
		/// menu's CSS manager (menuRootPanelItem_Hover, ...), for the disabled look the disabled
		/// root item class.
		/// </summary>
		internal MenuItemLookBase CreateRootLook(bool bDisabled)
		{
			MenuItemLook milLook = new MenuItemLook();
			milLook.Reset();
			string sBase = bDisabled ? MenuCSSManagerBase.DefaultRootPanelItemDisabledClassBase : MenuCSSManagerBase.DefaultRootPanelItemClassBase;
			milLook.StateDataDefault.ItemCSSClass = sBase;
			milLook.StateDataHover.ItemCSSClass = MenuCSSManager.GetItemStateClass(sBase, MenuItemState.Hover);
			if (!bDisabled)
			{
				milLook.StateDataActive.ItemCSSClass = MenuCSSManager.GetItemStateClass(sBase, MenuItemState.Active);
				milLook.StateDataExpanded.ItemCSSClass = MenuCSSManager.GetItemStateClass(sBase, MenuItemState.Expanded);
			}
			return milLook;
		}
	}

	/// <summary>
	/// The menu's classes: those of its CSS manager base, and an item class with the part of a
	/// state added (menuPanelItem_Hover).
	/// </summary>
	internal class MenuCSSManager : MenuCSSManagerBase
	{
		public static string GetItemStateClass(string sBase, MenuItemState eState)
		{
			string sPart = GetMenuItemStatePart(eState);
			return (null == sPart) ? sBase : sBase + sPart;
		}
	}
}

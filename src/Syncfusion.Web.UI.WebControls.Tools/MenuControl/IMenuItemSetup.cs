/*
 * Write side for a menu item's ID and submenu, which IMenuItemGenericData reads back.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl {
	internal interface IMenuItemSetup {
		void SetID(string sValue);
		void SetSubMenu(MenuNodeContainerBase mValue);
	}
}

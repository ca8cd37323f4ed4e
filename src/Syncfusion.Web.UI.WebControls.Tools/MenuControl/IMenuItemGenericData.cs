/*
 * Read side of a menu item's ID, unique ID and submenu; IMenuItemSetup holds the matching SetID
 * and SetSubMenu writers.
 */
using Syncfusion.Web.UI.WebControls.Tools.Common;
using System.Web.UI;


namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl {
	interface IMenuItemGenericData : IHierarchyNode, IHostedNode, IObjectWithID, IForceStateManager, IStateManager, IIndexedNode {
		string GetID();
		string GetUniqueID();
		MenuNodeContainerBase GetSubMenu();
		bool HasSubmenu { get ; }
	}
}

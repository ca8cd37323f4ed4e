using System.Collections;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using System.Web.UI;


namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl {
	/// <summary>
	/// Item container that is also a list, a hierarchy node and state-managed. The typed MenuNode
	/// methods sit beside the untyped IList members.
	/// </summary>
	internal interface IMenuItemContainer : IList, ICollection, IEnumerable, IHierarchyNode, IHostedNode, IObjectWithID, IForceStateManager, IStateManager {
		// add new MenuNode
		int AddItem(MenuNode mnNode);
		// insert new  MenuNode at a specified position
		int InsertItem(MenuNode mnNode, int nIdx);
		// remove MenuNode 
		bool RemoveItem(MenuNode mnNode);
		// swap two objects
		bool SwapItems(MenuNode mnItem1, MenuNode mnItem2);
	}
}

/*
 * Structural queries for a menu panel: its parent item, nesting level and whether it is root,
 * static, dynamic or empty, on top of the hierarchy, hosting, ID and state contracts.
 */
using Syncfusion.Web.UI.WebControls.Tools.Common;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl {
	interface IPanelGenericData : IHierarchyNode, IHostedNode, IObjectWithID, IForceStateManager, IStateManager, IIndexedNode {
		// 返回Parent Item的实例，当panel缺省情况下的值为null
		PanelItemBase ParentItem { get; }
		// 获取当前Panel的级别
		int Level { get; }

		// 判断当前panel是否是root panel
		bool IsRootPanel { get; }
		// 判断当前panel是否是静态panel
		bool IsStatic { get; }
		// 判断当前panel是否是动态panel
		bool IsDynamic { get; }
		// 判断当前panel是否是空panel
		bool IsEmpty { get; }
	}
}

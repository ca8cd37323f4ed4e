/*
 * Adapts the shared hierarchy-control designer to the toolbar. It appends the toolbar's own
 * designer action list to the inherited lists, and it supplies toolbar wording for the
 * data-binding action and for the placeholders shown when the control is empty or has no bindings.
 */
using System.ComponentModel.Design;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl.Designers
{
	/// <summary>
	/// The designer of the toolbar: the hierarchy controls' designer with the Build ToolBar
	/// action.
	/// </summary>
	internal class ToolBarDesigner : HierarchyControlDesigner
	{
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// A new collection is built on each get, with the base lists first, so the
				// toolbar's actions appear after the inherited ones.
				DesignerActionListCollection colActions = new DesignerActionListCollection();
				colActions.AddRange(base.ActionLists);
				colActions.Add(new ToolBarDesignerActionList(Component));
				return colActions;
			}
		}

		public override string EditDatabindingActionName
		{
			get { return "Edit ToolBarItem Databindings..."; }
		}

		protected override string GetEmptyDesignTimeHtml()
		{
			return CreatePlaceHolderDesignTimeHtml("Right-click and select Build ToolBar for a quick start");
		}

		protected override string GetEmptyDataBindingDesignTimeHtml()
		{
			return CreatePlaceHolderDesignTimeHtml("Right-click and select Edit ToolBarItem Databindings for data binding.");
		}
	}
}

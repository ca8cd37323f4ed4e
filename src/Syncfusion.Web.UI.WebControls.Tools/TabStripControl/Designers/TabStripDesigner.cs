/*
 * Adapts the shared hierarchy-control designer to the tab strip. It appends the tab strip's own
 * designer action list to the inherited lists, and it supplies tab-strip wording for the
 * data-binding action and for the placeholders shown when the control is empty or has no bindings.
 */
using System.ComponentModel.Design;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl.Designers
{
	/// <summary>
	/// The designer of the tab strip: the hierarchy controls' designer with the Build TabStrip
	/// action.
	/// </summary>
	internal class TabStripDesigner : HierarchyControlDesigner
	{
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// A new collection is built on each get, with the base lists first, so the tab
				// strip's actions appear after the inherited ones.
				DesignerActionListCollection colActions = new DesignerActionListCollection();
				colActions.AddRange(base.ActionLists);
				colActions.Add(new TabStripDesignerActionList(Component));
				return colActions;
			}
		}

		public override string EditDatabindingActionName
		{
			get { return "Edit TabStripItem Databindings..."; }
		}

		protected override string GetEmptyDesignTimeHtml()
		{
			return CreatePlaceHolderDesignTimeHtml("Right-click and select Build TabStrip for a quick start");
		}

		protected override string GetEmptyDataBindingDesignTimeHtml()
		{
			return CreatePlaceHolderDesignTimeHtml("Right-click and select Edit TabStripItem Databindings for data binding.");
		}
	}
}

/*
 * Gives the group bar control its design-time behaviour. The designer adds its own action list in
 * front of the inherited actions and supplies placeholder text for the empty and the
 * empty-databinding design views. That action list offers a single "Build GroupBar..." entry,
 * which hands the component to GroupBarEditor.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;

using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Designers
{
	internal class GroupBarDesigner : HierarchyControlDesigner
	{
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				DesignerActionListCollection coll = base.ActionLists;
				// Inserting at index 0 puts the group bar actions ahead of every action list that
				// the base designer returned.
				coll.Insert(0, new GroupBarDesignerActionList(Component));
				return coll;
			}
		}

		public override String EditDatabindingActionName
		{
			get
			{
				return "Edit GroupBarItem Databindings...";
			}
		}

		protected override String GetEmptyDesignTimeHtml()
		{
			return CreatePlaceHolderDesignTimeHtml("Right-click and select Build GroupBar for a quick start");
		}

		protected override String GetEmptyDataBindingDesignTimeHtml()
		{
			return CreatePlaceHolderDesignTimeHtml("Right-click and select Edit GroupBarItem Databindings for data binding.");
		}
	}
	internal class GroupBarDesignerActionList : DesignerActionList
	{
		private const string c_sGroupBarText_BuildGroupBar = "Build GroupBar...";
		
		public GroupBarDesignerActionList(IComponent component) : base(component)
		{
		}

		public void BuildGroupBar()
		{
			GroupBarEditor editor = new GroupBarEditor();
			// The editor works directly on the component this action list was created for.
			editor.EditComponent(Component);
		}
      
		public override DesignerActionItemCollection GetSortedActionItems()
		{
			DesignerActionItemCollection actionItems = new DesignerActionItemCollection();
			// DesignerActionMethodItem finds the method by the name "BuildGroupBar", so renaming
			// that method breaks this entry. The final true also shows the entry as a designer
			// verb.
			actionItems.Add(new DesignerActionMethodItem(this, "BuildGroupBar", c_sGroupBarText_BuildGroupBar,
				"Brings up the GroupBar Wizard to help you build the GroupBar.", true));
			return actionItems;
		}
	}
}

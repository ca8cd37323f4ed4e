/*
 * A smart-tag list with one command, which hands the designed component to a new TreeViewEditor;
 * TreeViewDesigner adds it to its action lists.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

using Syncfusion.Web.UI.WebControls.Tools;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl.Designers
{
	internal class TreeViewDesignerActionList : DesignerActionList
	{
		public TreeViewDesignerActionList(IComponent component) : base(component)
		{
		}

		public void BuildTree()
		{
			TreeViewEditor tvEditor = new TreeViewEditor();
			tvEditor.EditComponent(Component);
		}

		public override DesignerActionItemCollection GetSortedActionItems()
		{
			DesignerActionItemCollection colActions = new DesignerActionItemCollection();
			// "BuildTree" is looked up by reflection, so it must match the method name. The final
			// true also shows the command as a designer verb on the right-click menu.
			colActions.Add(new DesignerActionMethodItem(this, "BuildTree", "Build TreeView...", "Brings up the Tree Wizard to help you build the tree.", true));
			return colActions;
		}
	}
}

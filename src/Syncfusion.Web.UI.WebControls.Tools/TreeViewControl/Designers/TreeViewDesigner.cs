/*
 * Supplies design-time behaviour for the tree control on top of the shared hierarchy designer. It
 * appends a tree-specific smart-tag action list to the inherited lists, and it replaces the
 * placeholder text shown when the control is empty, unbound or fails to render.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;

using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl.Designers
{
	internal class TreeViewDesigner : Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyControlDesigner
	{
		public TreeViewDesigner()
		{
		}

		public override DesignerActionListCollection ActionLists
		{
			get
			{
				DesignerActionListCollection colActions = new DesignerActionListCollection();
				// The base lists go in first, so the inherited actions stay ahead of the tree's
				// own Build TreeView entry. A new collection is built on every read rather than
				// cached.
				colActions.AddRange(base.ActionLists);
				colActions.Add(new TreeViewDesignerActionList(this.Component));

				return colActions;
			}
		}

		protected override string GetEmptyDesignTimeHtml() {
			return CreatePlaceHolderDesignTimeHtml("Right-click and select Build Tree for a quick start");
		}

		/// <summary>
		/// The data-binding caption uses the same wording as the empty-binding placeholder below,
		/// so change the two together.
		/// </summary>
		public override string EditDatabindingActionName
		{
			get {
				return "Edit TreeViewNode Databindings...";
			}
		}

		protected override string GetEmptyDataBindingDesignTimeHtml()
		{
			return CreatePlaceHolderDesignTimeHtml("Right-click and select Edit TreeViewNode Databindings for data binding.");
		}

		protected override string GetErrorDesignTimeHtml(Exception e) {
			return CreatePlaceHolderDesignTimeHtml("There was an error rendering the Tree control");
		}
	}
}

/*
 * Runs the hierarchy editor dialog for the tree control at design time. The dialog works on a
 * clone, with its init, add, remove, insert, swap and load callbacks wired to the private handlers
 * here. The handlers map the dialog's selected items onto MenuNode containers: no selection means
 * the root container, otherwise the selected node's sub panel. New nodes are built through
 * TreeViewBuilder and get a default caption.
 */
using System;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Web.UI;
using System.Web.UI.Design;


using Syncfusion.Documentation;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.Menus;
using Syncfusion.Web.UI.WebControls.Tools.Trees.Utils;
using System.Windows.Forms.Design;
using System.ComponentModel.Design.Serialization;
using Control = System.Web.UI.Control;

namespace Syncfusion.Web.UI.WebControls.Tools.Trees.Designers
{
    /// <summary>
    /// Summary description for TreeViewEditor.
    /// </summary>
    internal class TreeViewEditor : WebFormsComponentEditor
    {
        #region Constants

        private const string c_sRootItemDefaultName = "New Root";
        private const string c_sSubItemDefaultName = "New Item";
        private const string c_sTransactionName_BuildTree = "BuildTree";

        #endregion

        #region Overrides

        protected override string TransactionName
        {
            get { return c_sTransactionName_BuildTree; }
        }

        [DocumentationExcludeAttribute()]
        protected override bool ShowDesignerEditorForm(Control ctrlControl)
        {
            TreeView tvCtrl = ctrlControl as TreeView;
            // Edits go to a clone, so a cancelled dialog leaves the original control unchanged.
            TreeView tvWorkingClone = tvCtrl.Clone();

            HierarchyDesignerEditorForm form = new HierarchyDesignerEditorForm(tvWorkingClone);

            form.AddControlObjectTab = true;
            form.ProcessInit = new HierarchyDesignerEditorForm.FNProcessInit(this.ProcessInit);
            form.ProcessAddRootItem = new HierarchyDesignerEditorForm.FNProcessAddItem(this.ProcessAddItem);
            // Root and sub items share one handler, and the data's IsRoot flag tells them apart.
            form.ProcessAddSubItem = new HierarchyDesignerEditorForm.FNProcessAddItem(this.ProcessAddItem);
            form.ProcessRemoveItem = new HierarchyDesignerEditorForm.FNProcessRemoveItem(this.ProcessRemoveItem);
            form.ProcessInsertItem = new HierarchyDesignerEditorForm.FNProcessInsertItem(this.ProcessInsertItem);
            form.ProcessSwapItems = new HierarchyDesignerEditorForm.FNProcessSwapItems(this.ProcessSwapItems);
            form.ProcessLoadItems = new HierarchyDesignerEditorForm.FNProcessLoadItems(this.ProcessLoadItems);

            bool bResult = false;
            // Only on OK is the edited clone attached to the real control and true returned; any
            // other dialog result returns false.
            if (DialogResult.OK == form.ShowDialog())
            {
                tvCtrl.AttachCore(tvWorkingClone);

                bResult = true;
            }

            return bResult;
        }

        private void ProcessInit(HierarchyDesignerEditorForm.InitData data)
        {
            TreeView tvCtrl = (TreeView)data.Host;
            data.SelectedObject = tvCtrl;
            data.TabText = "Tree";
        }

        private void ProcessAddItem(HierarchyDesignerEditorForm.AddItemData data)
        {
            // For a root item the selection is ignored, so the node lands in the tree's root
            // container; otherwise it goes into the selected node's sub panel.
            bool bRoot = data.IsRoot;

            // Determine the upper level container where we should add the new node
            IMenuItemContainer iContainer = SureGetItemContainerFromNode(data.Host, (bRoot) ? null : data.SelectedItem);

            // Add the new node to the upper hierarchy the node (always for TreeView)
            MenuNode newNode = AddNewItem(TVType.StdTreeView, bRoot, iContainer);

            // Return the node to the caller
            data.NewItem = newNode;
        }

        private void ProcessRemoveItem(HierarchyDesignerEditorForm.RemoveItemData data)
        {
            // A null ParentItem means the selected node sits directly in the tree's root
            // container.
            IMenuItemContainer iContainer = SureGetItemContainerFromNode(data.Host, data.ParentItem);
            MenuNode mnSelected = (MenuNode)data.SelectedItem;

            iContainer.RemoveItem(mnSelected);
        }

        private void ProcessInsertItem(HierarchyDesignerEditorForm.InsertItemData data)
        {
            IMenuItemContainer iContainer = SureGetItemContainerFromNode(data.Host, data.NewParentItem);
            MenuNode mnSelected = (MenuNode)data.SelectedItem;

            // The old parent's position in the new container decides where the node goes. If it is
            // found at index i, the node is inserted at i + 1 and NewIndex is reported; for
            // example, an old parent at 2 gives 3. At -1 the node is appended and NewIndex is left
            // untouched.
            int nOldIndex = iContainer.IndexOf(data.OldParentItem);
            if (nOldIndex >= 0)
            {
                int nNewIndex = nOldIndex + 1;
                iContainer.InsertItem(mnSelected, nNewIndex);
                data.NewIndex = nNewIndex;
            }
            else
            {
                iContainer.AddItem(mnSelected);
            }
        }

        private void ProcessSwapItems(HierarchyDesignerEditorForm.SwapItemsData data)
        {
            MenuNode mnNode = (MenuNode)data.SelectedItem;
            MenuNode mnSwapWith = (MenuNode)data.SwapWithItem;

            // The first node's parent is cast to a container and swaps the two nodes, so both are
            // expected to share that parent.
            IMenuItemContainer iContainer = (IMenuItemContainer)mnNode.ParentNode;
            iContainer.SwapItems(mnNode, mnSwapWith);
        }

        private void ProcessLoadItems(HierarchyDesignerEditorForm.LoadItemsData data)
        {
            TreeView tvCtrl = (TreeView)data.Host;
            // The root node doubles as the item container handed back to the form.
            MenuNode mnNode = tvCtrl.MenuTreeRoot;
            IMenuItemContainer iContainer = mnNode as IMenuItemContainer;
            data.Items = iContainer;
        }

        #endregion

        private MenuNode AddNewItem(TVType eMenuType, bool bRoot, IMenuItemContainer iContainer)
        {
            // This overload passes -1 as the index to the indexed CreateTreeViewItem, and the
            // container's own Host is used as the item host.
            MenuNode mn = TreeViewBuilder.CreateTreeViewItem(eMenuType, iContainer, iContainer.Host);
            IPanelItemSetup ipiSetup = mn as IPanelItemSetup;

            // The caption is set through IPanelItemSetup: "New Root" for root items and "New Item"
            // for sub items.
            ipiSetup.SetText((bRoot) ? c_sRootItemDefaultName : c_sSubItemDefaultName);

            return mn;
        }

        /// <summary>
		/// SureGet is responsible with retrieving a IItemContainer after performing
		/// type conversions, doing explicit casts, etc.
		/// </summary>
		/// <param name="ctrlHost">the parent host control</param>
		/// <param name="nodeSelected">the node selected</param>
		private IMenuItemContainer SureGetItemContainerFromNode(Control ctrlHost, IHierarchyNode nodeSelected)
		{
			IMenuItemContainer iContainer = null;

			// A null node resolves to the tree's root node as the container; a non-null node is
			// cast to TreeViewNode and its SubPanel is returned.
			if (nodeSelected == null)
			{
				TreeView tvCtrl = (TreeView)ctrlHost;
				MenuNode mn = tvCtrl.MenuTreeRoot;
				iContainer = mn as IMenuItemContainer;
			}
			else
			{
				MenuNode mnStdNode = (MenuNode)nodeSelected;
				iContainer = ((TreeViewNode)mnStdNode).SubPanel;
			}

			return iContainer;
		}
    }
}

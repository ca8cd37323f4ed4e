/*
 * Builds a group bar at design time through the shared hierarchy designer form. The form edits a
 * clone of the group bar, so cancelling leaves the real control untouched. On OK the real control
 * attaches the clone's core. The form calls back into this class to add, remove, move, swap and
 * load items and to open and apply the item looks editor. Every callback finds the container it
 * works on with GetItemContainer: the bar's menu tree root for top-level groups, or an item's sub
 * panel for its children.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Designers
{
	using System;
	using System.Web.UI;
	using Syncfusion.Web.UI.WebControls.Tools.Common;
	using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
	using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Styles;
	using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Utils;
	using Syncfusion.Web.UI.WebControls.Tools.Menus;

	/// <summary>
	/// The "Build GroupBar" editor: the group bar's items in the hierarchy designer form, worked
	/// on a clone of the group bar whose core is attached back on OK.
	/// </summary>
	internal class GroupBarEditor : WebFormsComponentEditor
	{
		/// <summary>
		/// The transaction name under which the designer groups the whole edit.
		/// </summary>
		private const string c_sTransactionName_BuildGroupBar = "BuildGroupBar";
		/// <summary>
		/// Default text given to new top-level groups and to new sub items.
		/// </summary>
		private const string c_sRootItemDefaultName = "New Group";
		private const string c_sSubItemDefaultName = "New Item";

		protected override string TransactionName
		{
			get { return c_sTransactionName_BuildGroupBar; }
		}

		protected override bool ShowDesignerEditorForm(Control ctrlControl)
		{
			// All edits go to this clone; the control itself changes only in the AttachCore call
			// below.
			Groupbar gbClone = ((Groupbar)ctrlControl).Clone();

			HierarchyDesignerEditorForm editorForm = new HierarchyDesignerEditorForm(gbClone);
			editorForm.AddControlObjectTab = true;
			editorForm.ProcessInit = new HierarchyDesignerEditorForm.FNProcessInit(ProcessInit);
			editorForm.ProcessAddRootItem = new HierarchyDesignerEditorForm.FNProcessAddItem(ProcessAddItem);
			editorForm.ProcessAddSubItem = new HierarchyDesignerEditorForm.FNProcessAddItem(ProcessAddItem);
			editorForm.ProcessRemoveItem = new HierarchyDesignerEditorForm.FNProcessRemoveItem(ProcessRemoveItem);
			editorForm.ProcessInsertItem = new HierarchyDesignerEditorForm.FNProcessInsertItem(ProcessInsertItem);
			editorForm.ProcessSwapItems = new HierarchyDesignerEditorForm.FNProcessSwapItems(ProcessSwapItems);
			editorForm.ProcessLoadItems = new HierarchyDesignerEditorForm.FNProcessLoadItems(ProcessLoadItems);
			editorForm.ProcessItemLooksEditorCreate = new HierarchyDesignerEditorForm.FNProcessItemLookEditor(ProcessItemLooksEditorCreate);
			editorForm.ProcessItemLooksEditorOK = new HierarchyDesignerEditorForm.FNProcessItemLookEditor(ProcessItemLooksEditorOK);

			bool bResult = false;
			// Only OK applies the edits. Any other result returns false and drops the clone.
			if (System.Windows.Forms.DialogResult.OK == editorForm.ShowDialog())
			{
				((Groupbar)ctrlControl).AttachCore(gbClone);
				bResult = true;
			}
			return bResult;
		}

		private void ProcessInit(HierarchyDesignerEditorForm.InitData data)
		{
			Groupbar gbHost = (Groupbar)data.Host;
			// The control object tab shows the clone itself.
			data.SelectedObject = gbHost;
			data.TabText = "GroupBar";
			data.DialogCaptionText = "GroupBar Builder";
		}

		private void ProcessAddItem(HierarchyDesignerEditorForm.AddItemData data)
		{
			// A root add goes into the bar's root container. A sub add goes into the selected
			// item's sub panel.
			IMenuItemContainer iContainer = GetItemContainer(data.Host, data.IsRoot ? null : data.SelectedItem);
			// The new item is created against the container and its host, given its default text,
			// and handed back through data.NewItem.
			MenuNode mnNew = GroupBarBuilder.CreateGroupBarItem(GroupBarType.StdGroupBar, iContainer, iContainer.Host);
			((IPanelItemSetup)mnNew).SetText(data.IsRoot ? c_sRootItemDefaultName : c_sSubItemDefaultName);
			data.NewItem = mnNew;
		}

		private void ProcessRemoveItem(HierarchyDesignerEditorForm.RemoveItemData data)
		{
			IMenuItemContainer iContainer = GetItemContainer(data.Host, data.ParentItem);
			iContainer.RemoveItem((MenuNode)data.SelectedItem);
		}

		/// <summary>
		/// The item moves out of its parent into the parent's container, right after the parent.
		/// </summary>
		private void ProcessInsertItem(HierarchyDesignerEditorForm.InsertItemData data)
		{
			// Moves an item one level up. It leaves its old parent's panel and goes into the panel
			// holding that parent, directly after the parent. For example, with the old parent at
			// index 2 there, the item is inserted at 3 and NewIndex becomes 3.
			MenuNode mnItem = (MenuNode)data.SelectedItem;
			IMenuItemContainer iOld = GetItemContainer(data.Host, data.OldParentItem);
			IMenuItemContainer iNew = GetItemContainer(data.Host, data.NewParentItem);
			iOld.RemoveItem(mnItem);
			// The item is removed first, so the parent's index is looked up in the new container
			// afterwards.
			int nParent = iNew.IndexOf(data.OldParentItem);
			if (nParent >= 0)
			{
				iNew.InsertItem(mnItem, nParent + 1);
				data.NewIndex = nParent + 1;
			}
			else
			{
				// When the old parent is not found in the new container, the item is appended, and
				// NewIndex is left as the form set it.
				iNew.AddItem(mnItem);
			}
		}

		private void ProcessSwapItems(HierarchyDesignerEditorForm.SwapItemsData data)
		{
			MenuNode mnItem = (MenuNode)data.SelectedItem;
			// The container is the item's parent node itself, so the two items are swapped within
			// the panel that holds them.
			IMenuItemContainer iContainer = (IMenuItemContainer)mnItem.ParentNode;
			iContainer.SwapItems(mnItem, (MenuNode)data.SwapWithItem);
		}

		private void ProcessLoadItems(HierarchyDesignerEditorForm.LoadItemsData data)
		{
			// The form loads the whole tree from the root container.
			data.Items = GetItemContainer(data.Host, null);
		}

		private void ProcessItemLooksEditorCreate(HierarchyDesignerEditorForm.ItemLookEditorData data)
		{
			// The looks come from the clone's core as a service. When the core offers none, no
			// looks editor is created.
			IItemLookCollection iLooks = ((Groupbar)data.Host).GroupbarCore.GetService(typeof(IItemLookCollection)) as IItemLookCollection;
			if (null != iLooks)
			{
				// The looks editor works on the clone's looks collection, with a GroupFactory
				// passed to it.
				ItemLooksCollectionEditorForm ilForm = new ItemLooksCollectionEditorForm(new GroupFactory());
				ilForm.ItemLooks = iLooks;
				data.EditorForm = ilForm;
			}
		}

		private void ProcessItemLooksEditorOK(HierarchyDesignerEditorForm.ItemLookEditorData data)
		{
			IItemLookCollection iLooks = ((Groupbar)data.Host).GroupbarCore.GetService(typeof(IItemLookCollection)) as IItemLookCollection;
			if (null != iLooks)
			{
				// The collection the editor form holds is copied into the core's collection.
				iLooks.CopyFrom(((ItemLooksCollectionEditorForm)data.EditorForm).ItemLooks);
			}
		}

		/// <summary>
		/// The root panel for a null node, otherwise the sub panel of the item.
		/// </summary>
		private static IMenuItemContainer GetItemContainer(Control ctrlHost, IHierarchyNode iNode)
		{
			// A null node stands for the top level.
			if (null == iNode)
			{
				return ((Groupbar)ctrlHost).MenuTreeRoot as IMenuItemContainer;
			}
			// Any other node must be a PanelItemBase; its children live in its SubPanel.
			return ((PanelItemBase)iNode).SubPanel;
		}
	}
}

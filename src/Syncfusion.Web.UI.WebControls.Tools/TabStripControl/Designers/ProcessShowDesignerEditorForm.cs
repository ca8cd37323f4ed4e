using System;
using System.Collections;
using System.Windows.Forms;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl.Designers
{
	/// <summary>
	/// Opens the items designer of a hierarchy control (the tab strip's, also the tree view's) on
	/// a copy of it: items are added at the top or under the selected item, removed, moved up,
	/// down and out a level, and the looks edited; with OK the control takes the copy's items,
	/// looks and settings.
	/// </summary>
	internal class ProcessShowDesignerEditorForm
	{
		private const string c_sNewItemText = "New Item";

		public bool ShowDesignerEditorForm(System.Web.UI.Control ctrlControl)
		{
			HierarchyControl hcControl = (HierarchyControl)ctrlControl;
			HierarchyControl hcCopy = hcControl.CopyControl();
			HierarchyDesignerEditorForm form = new HierarchyDesignerEditorForm(hcCopy);
			form.AddControlObjectTab = true;
			form.ProcessInit = new HierarchyDesignerEditorForm.FNProcessInit(ProcessInit);
			form.ProcessAddRootItem = new HierarchyDesignerEditorForm.FNProcessAddItem(ProcessAddItem);
			form.ProcessAddSubItem = new HierarchyDesignerEditorForm.FNProcessAddItem(ProcessAddItem);
			form.ProcessRemoveItem = new HierarchyDesignerEditorForm.FNProcessRemoveItem(ProcessRemoveItem);
			form.ProcessInsertItem = new HierarchyDesignerEditorForm.FNProcessInsertItem(ProcessInsertItem);
			form.ProcessSwapItems = new HierarchyDesignerEditorForm.FNProcessSwapItems(ProcessSwapItems);
			form.ProcessLoadItems = new HierarchyDesignerEditorForm.FNProcessLoadItems(ProcessLoadItems);
			form.ProcessItemLooksEditorCreate = new HierarchyDesignerEditorForm.FNProcessItemLookEditor(ProcessItemLooksEditorCreate);
			form.ProcessItemLooksEditorOK = new HierarchyDesignerEditorForm.FNProcessItemLookEditor(ProcessItemLooksEditorOK);
			bool bResult = false;
			if (DialogResult.OK == form.ShowDialog())
			{
				hcControl.AttachCore(hcCopy);
				bResult = true;
			}
			return bResult;
		}

		private void ProcessInit(HierarchyDesignerEditorForm.InitData data)
		{
			string sName = data.Host.GetType().Name;
			data.SelectedObject = data.Host;
			data.TabText = sName;
			data.DialogCaptionText = sName + " Builder";
		}

		private void ProcessAddItem(HierarchyDesignerEditorForm.AddItemData data)
		{
			HierarchyControl hcHost = (HierarchyControl)data.Host;
			ICommonItem iNew = (ICommonItem)((IFactory)hcHost.Core).CreateItem();
			iNew.Text = c_sNewItemText;
			ICommonItemWithSubItems iParent = data.IsRoot ? null : ItemOf(data.SelectedItem) as ICommonItemWithSubItems;
			(null == iParent ? hcHost.RootNodes : iParent.Items).Add(iNew);
			data.NewItem = iNew;
		}

		private void ProcessRemoveItem(HierarchyDesignerEditorForm.RemoveItemData data)
		{
			IList ilList = ListOf((HierarchyControl)data.Host, data.SelectedItem);
			if (null != ilList)
			{
				ilList.Remove(data.SelectedItem);
			}
		}

		/// <summary>
		/// Moves the selected item out of its parent, to the place after the parent.
		/// </summary>
		private void ProcessInsertItem(HierarchyDesignerEditorForm.InsertItemData data)
		{
			HierarchyControl hcHost = (HierarchyControl)data.Host;
			IList ilOld = ListOf(hcHost, data.SelectedItem);
			object oParent = ItemOf(data.OldParentItem);
			IList ilNew = ListOf(hcHost, oParent);
			if (null == ilOld || null == ilNew)
			{
				return;
			}
			ilOld.Remove(data.SelectedItem);
			data.NewIndex = ilNew.IndexOf(oParent) + 1;
			ilNew.Insert(data.NewIndex, data.SelectedItem);
		}

		private void ProcessSwapItems(HierarchyDesignerEditorForm.SwapItemsData data)
		{
			IList ilList = ListOf((HierarchyControl)data.Host, data.SelectedItem);
			if (null == ilList || !ilList.Contains(data.SwapWithItem))
			{
				return;
			}
			int nFirst = ilList.IndexOf(data.SelectedItem);
			int nSecond = ilList.IndexOf(data.SwapWithItem);
			object oFirst = ilList[Math.Min(nFirst, nSecond)];
			object oSecond = ilList[Math.Max(nFirst, nSecond)];
			ilList.Remove(oSecond);
			ilList.Insert(ilList.IndexOf(oFirst), oSecond);
		}

		private void ProcessLoadItems(HierarchyDesignerEditorForm.LoadItemsData data)
		{
			data.Items = ((HierarchyControl)data.Host).RootNodes;
		}

		private void ProcessItemLooksEditorCreate(HierarchyDesignerEditorForm.ItemLookEditorData data)
		{
			ControlCore ccCore = ((HierarchyControl)data.Host).Core;
			ItemLooksCollectionEditorForm ilForm = new ItemLooksCollectionEditorForm((IFactory)ccCore);
			ilForm.ItemLooks = ccCore.ItemLookCollection;
			data.EditorForm = ilForm;
		}

		private void ProcessItemLooksEditorOK(HierarchyDesignerEditorForm.ItemLookEditorData data)
		{
			((HierarchyControl)data.Host).Core.ItemLookCollection.CopyFrom(((ItemLooksCollectionEditorForm)data.EditorForm).ItemLooks);
		}

		/// <summary>
		/// The item a node of the designer's tree stands for: the node itself, or for a panel of
		/// items (a tab's sub panel) the item holding it.
		/// </summary>
		private static object ItemOf(IHierarchyNode iNode)
		{
			return (null == iNode || iNode is ICommonItem) ? iNode : iNode.ParentNode;
		}

		/// <summary>
		/// The list of items oItem is in: the control's top items or an item's sub items.
		/// </summary>
		private static IList ListOf(HierarchyControl hcHost, object oItem)
		{
			return FindList(hcHost.RootNodes, oItem);
		}

		private static IList FindList(IList ilItems, object oItem)
		{
			if (ilItems.Contains(oItem))
			{
				return ilItems;
			}
			foreach (object oChild in ilItems)
			{
				ICommonItemWithSubItems iParent = oChild as ICommonItemWithSubItems;
				IList ilFound = (null == iParent) ? null : FindList(iParent.Items, oItem);
				if (null != ilFound)
				{
					return ilFound;
				}
			}
			return null;
		}
	}
}

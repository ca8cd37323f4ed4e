namespace Syncfusion.Web.UI.WebControls.Tools.Menus.Designers
{
    using System;
    using System.Web.UI;
    using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
    using Syncfusion.Web.UI.WebControls.Tools.Common;

    /// <summary>
    /// Handles editing for menu nodes in design time.
    /// </summary>
    internal class MenuDesignerEditor : WebFormsComponentEditor
    {
        private const string c_sTransactionName_BuildMenu = "BuildMenu";
        private const string c_sRootItemDefaultName = "New Root";
        private const string c_sSubItemDefaultName = "New Item";

        protected override string TransactionName
        {
            get
            {
                return c_sTransactionName_BuildMenu;
            }
        }

        /// <summary>
        /// Shows the designer's form editor.
        /// </summary>
        /// <param name="ctrlControl">The control object to show the editor for.</param>
        /// <returns>Indication that the designer editor completed successfully.</returns>
        [Syncfusion.Documentation.DocumentationExcludeAttribute]
        protected override bool ShowDesignerEditorForm(Control ctrlControl)
        {
            // clone the host to work on
            Menu oCloneHost = (ctrlControl as Menu).Clone();

            // create the editor form
            HierarchyDesignerEditorForm editorForm = new HierarchyDesignerEditorForm(oCloneHost);

            // add the control chage tab
            editorForm.AddControlObjectTab = true;

            // add the event handlers
            editorForm.ProcessInit = new HierarchyDesignerEditorForm.FNProcessInit(this.ProcessInit);
            // Both root and sub-item additions share one handler, which checks data.IsRoot.
            editorForm.ProcessAddRootItem = new HierarchyDesignerEditorForm.FNProcessAddItem(this.ProcessAddItem);
            editorForm.ProcessAddSubItem = new HierarchyDesignerEditorForm.FNProcessAddItem(this.ProcessAddItem);
            editorForm.ProcessRemoveItem = new HierarchyDesignerEditorForm.FNProcessRemoveItem(this.ProcessRemoveItem);
            editorForm.ProcessInsertItem = new HierarchyDesignerEditorForm.FNProcessInsertItem(this.ProcessInsertItem);
            editorForm.ProcessSwapItems = new HierarchyDesignerEditorForm.FNProcessSwapItems(this.ProcessSwapItems);
            editorForm.ProcessLoadItems = new HierarchyDesignerEditorForm.FNProcessLoadItems(this.ProcessLoadItems);
            editorForm.ProcessItemLooksEditorCreate = new HierarchyDesignerEditorForm.FNProcessItemLookEditor(this.ProcessItemLooksEditorCreate);
            editorForm.ProcessItemLooksEditorOK = new HierarchyDesignerEditorForm.FNProcessItemLookEditor(this.ProcessItemLooksEditorOK);
            editorForm.ProcessItemLooksEditorClose = new HierarchyDesignerEditorForm.FNProcessItemLookEditor(this.ProcessItemLooksEditorClose);

            // show the form
            bool bResult = false;
			// All edits are made on a clone. Only OK attaches the clone to the real control;
			// cancelling leaves the original unchanged.
			if (System.Windows.Forms.DialogResult.OK == editorForm.ShowDialog())
            {
                // apply changes
                (ctrlControl as Menu).AttachCore(oCloneHost);
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// Handles initalization of IDesignerEditorForm.
        /// </summary>
        /// <param name="data">The event sourse</param>
        private void ProcessInit(HierarchyDesignerEditorForm.InitData data)
        {
            // The Menu tab edits the menu core's properties.
            Menu menuHost = (Menu)data.Host;
            data.SelectedObject = menuHost.MenuCore;
            data.TabText = "Menu";
        }

        /// <summary>
        /// Handles add of root/item in IDesignerEditorForm.
        /// </summary>
        /// <param name="data">The event sourse</param>
        private void ProcessAddItem(HierarchyDesignerEditorForm.AddItemData data)
        {
            bool bIsRoot = data.IsRoot;

            // A root item is added to the tree root's container; otherwise it is added to the
            // selected item's sub panel.
            IMenuItemContainer iContainer = SureGetItemContainerFromNode(data.Host, bIsRoot ? null : data.SelectedItem);
            MenuNode newItem = AddNewItem(bIsRoot, iContainer);

            data.NewItem = newItem;
        }

        /// <summary>
        /// Handles removal of root/item in IDesignerEditorForm.
        /// </summary>
        /// <param name="data">The event sourse</param>
        private void ProcessRemoveItem(HierarchyDesignerEditorForm.RemoveItemData data)
        {
            IMenuItemContainer iContainer = SureGetItemContainerFromNode(data.Host, data.ParentItem);
            MenuNode itemToRemove = (MenuNode)data.SelectedItem;

            iContainer.RemoveItem(itemToRemove);
        }

        /// <summary>
        /// Handles insertion of root/item in IDesignerEditorForm.
        /// </summary>
        /// <param name="data">The event sourse</param>
        private void ProcessInsertItem(HierarchyDesignerEditorForm.InsertItemData data)
        {
            IMenuItemContainer iContainer = SureGetItemContainerFromNode(data.Host, data.NewParentItem);
            MenuNode itemToMove = (MenuNode)data.SelectedItem;
            // The moved item is placed right after the old parent's position. If the old parent is
            // not in this container, the item is appended and NewIndex is left unset.
            int nParentChildIndex = iContainer.IndexOf(data.OldParentItem);

            if (nParentChildIndex >= 0)
            {
                int nNewIndex = nParentChildIndex + 1;
                iContainer.InsertItem(itemToMove, nNewIndex);
                data.NewIndex = nNewIndex;
            }
            else
            {
                iContainer.AddItem(itemToMove);
            }
        }

        /// <summary>
        /// Handles swapping of root/item in IDesignerEditorForm.
        /// </summary>
        /// <param name="data">The event sourse</param>
        private void ProcessSwapItems(HierarchyDesignerEditorForm.SwapItemsData data)
        {
            MenuNode oSelected = (MenuNode)data.SelectedItem;
            MenuNode oSwapWith = (MenuNode)data.SwapWithItem;

            // Both items must share a parent that is an item container.
            IMenuItemContainer iContainer = (IMenuItemContainer)oSelected.ParentNode;
            iContainer.SwapItems(oSelected, oSwapWith);
        }

        /// <summary>
        /// Handles enumeration of root/item children in IDesignerEditorForm.
        /// </summary>
        /// <param name="data">The event sourse</param>
        private void ProcessLoadItems(HierarchyDesignerEditorForm.LoadItemsData data)
        {
            // the root itself
            Menu hostGrid = (Menu)data.Host;
            MenuNode rootNode = hostGrid.MenuTreeRoot;
            IMenuItemContainer iContainer = rootNode as IMenuItemContainer;

            data.Items = iContainer;
        }

        /// <summary>
        /// Create new root/item with default options.
        /// </summary>
        /// <param name="bRoot">True if root is to be created, false if it is item</param>
        /// <param name="iContainer">interface to item container</param>
        /// <returns>The new root/item node</returns>
        private MenuNode AddNewItem(bool bRoot, IMenuItemContainer iContainer)
        {
            // create the new node
            MenuNode newNode = MenuBuilder.CreateItem(iContainer, iContainer.Host);

            // set some generic options
            IPanelItemSetup iSetup = newNode as IPanelItemSetup;
            // New items get a default caption that depends on whether they are roots or sub-items.
            iSetup.SetText(bRoot ? c_sRootItemDefaultName : c_sSubItemDefaultName);

            return newNode;
        }

        /// <summary>
        /// Handles accessing the item looks editor's item hierarchy.
        /// </summary>
        /// <param name="data">The event sourse</param>
        private void ProcessItemLooksEditorCreate(HierarchyDesignerEditorForm.ItemLookEditorData data)
        {
            // the root itself
            Menu menuHost = (Menu)data.Host;
            IItemHost iMenuCore = menuHost.MenuCore;

            IItemLookCollection iItemLooks = iMenuCore.GetService(typeof(IItemLookCollection)) as IItemLookCollection;
            // Without a looks service, no editor form is assigned.
            if (iItemLooks != null)
            {
                ItemLooksCollectionEditorForm ilForm = new ItemLooksCollectionEditorForm(new MenuFactory());
                ilForm.ItemLooks = iItemLooks;
                
                data.EditorForm = ilForm;
            }
        }

        /// <summary>
        /// Handles confirmation of the item looks editor.
        /// </summary>
        /// <param name="data">The event sourse</param>
        private void ProcessItemLooksEditorOK(HierarchyDesignerEditorForm.ItemLookEditorData data)
        {
            // the root itself
            Menu menuHost = (Menu)data.Host;
            IItemHost iMenuCore = menuHost.MenuCore;

            IItemLookCollection collItemLooks = iMenuCore.GetService(typeof(IItemLookCollection)) as IItemLookCollection;
            if (collItemLooks != null)
            {
                ItemLooksCollectionEditorForm ilForm = (ItemLooksCollectionEditorForm)data.EditorForm;

                // Copies the edited looks back into the menu's collection only on confirmation.
                collItemLooks.CopyFrom(ilForm.ItemLooks);
            }
        }

        /// <summary>
        /// Handles closing the item looks editor.
        /// </summary>
        /// <param name="data">The event sourse</param>
        private void ProcessItemLooksEditorClose(HierarchyDesignerEditorForm.ItemLookEditorData data)
        {
        }

        /// <summary>
        /// Gets an IMenuItemContainer interface for the given node.
        /// </summary>
        /// <param name="ctrlHost">Web control of menu</param>
        /// <param name="nodeSelected">Selected item</param>
        /// <returns>Item container interface</returns>
        private IMenuItemContainer SureGetItemContainerFromNode(Control ctrlHost, IHierarchyNode nodeSelected)
        {
            IMenuItemContainer iContainer = null;

            // A null node stands for the tree root itself.
            if (nodeSelected == null)
            {
                // the root itself
                Menu hostGrid = (Menu)ctrlHost;
                MenuNode rootNode = hostGrid.MenuTreeRoot;
                iContainer = rootNode as IMenuItemContainer;
            }
            else
            {
                // cast to menu item (the nodes of the editor's tree are items)
                PanelItemBase selectNode = (PanelItemBase)nodeSelected;

                // one of its children
                iContainer = selectNode.SubPanel;
            }

            return iContainer;
        }
    }
}

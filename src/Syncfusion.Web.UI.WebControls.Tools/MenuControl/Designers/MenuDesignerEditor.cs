namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl.Designers
{
	#region MenuDesignerEditor
	/// <summary>
	/// Supporting Menu design-time support,  based on the tree editor form.
	/// </summary>
	internal class MenuDesignerEditor : Syncfusion.Web.UI.WebControls.Tools.Common.Designers.WebFormsComponentEditor
	{
		#region TransactionName
		private const string c_sTransactionName_BuildMenu = "BuildMenu";
		private const string c_sRootItemDefaultNameTemplate = "Item{0}";
		private const string c_sSubItemDefaultNameTemplate = "Child Item{0}";

		/// <summary>
		/// Gets the transaction name.
		/// </summary>
		/// <value>The name of the transaction.</value>
		protected override string TransactionName
		{
			get { return c_sTransactionName_BuildMenu; }
		}
		#endregion

		#region ShowDesignerEditorForm
		/// <summary>
		/// Show the editor form for the component.
		/// </summary>
		/// <param name="ctrlControl">host control.</param>
		/// <returns>return ok to rec changes.</returns>
		protected override bool ShowDesignerEditorForm(System.Web.UI.Control ctrlControl)
		{
			// setup the form
			Menu menuHost = ctrlControl as Menu;
			Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm fm = new Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm(menuHost);
			
			// Turns on an extra tab in the form for the control object itself.
			fm.AddControlObjectTab = true;

			// setup process routines
			fm.ProcessInit = new Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.FNProcessInit(this.ProcessInit);
			// Root and sub-item adds share one handler, which tells them apart by
			// AddItemData.IsRoot.
			fm.ProcessAddRootItem = new Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.FNProcessAddItem(this.ProcessAddItem);
			fm.ProcessAddSubItem = new Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.FNProcessAddItem(this.ProcessAddItem);
			fm.ProcessRemoveItem = new Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.FNProcessRemoveItem(this.ProcessRemoveItem);
			fm.ProcessInsertItem = new Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.FNProcessInsertItem(this.ProcessInsertItem);
			fm.ProcessSwapItems = new Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.FNProcessSwapItems(this.ProcessSwapItems);
			fm.ProcessLoadItems = new Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.FNProcessLoadItems(this.ProcessLoadItems);

            fm.ProcessItemLooksEditorCreate = new Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.FNProcessItemLookEditor(this.ProcessItemLooksEditorCreate);
            fm.ProcessItemLooksEditorOK     = new Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.FNProcessItemLookEditor(this.ProcessItemLooksEditorOK);
            fm.ProcessItemLooksEditorClose  = new Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.FNProcessItemLookEditor(this.ProcessItemLooksEditorClose);

			// show diaglog
			bool bChanged = false;
			// Only OK counts as a change. Cancel or close returns false even if the tree was
			// edited while the dialog was open.
			if( System.Windows.Forms.DialogResult.OK == fm.ShowDialog() )
			{
				bChanged = true;
			}
			return bChanged;
		}
		#endregion

		#region Process routines of all messages
		/// <summary>
		/// Process init message.
		/// </summary>
		/// <param name="data">Data.</param>
		private void ProcessInit( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.InitData data )
		{
			Menu menuHost = (Menu)data.Host;

			// setup the hierarchy container
			data.SelectedObject             = menuHost.MenuCore;

			// config settings
			data.TabText = "Menu";
			data.DialogCaptionText = "Syncfusion Menu Designer";
		}

		/// <summary>
		/// Handle adding item message.
		/// </summary>
		/// <param name="data">Message data.</param>
		private void ProcessAddItem( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.AddItemData data )
		{
			bool bRoot = data.IsRoot;
			// For a root add the selected item is ignored on purpose, so the new item goes under
			// the menu's tree root even when a node is selected.
			IMenuItemContainer iContainer = this.SureGetItemContainerFromNode( data.Host, bRoot ? null : data.SelectedItem );
			MenuNode menuNode = this.AddNewItem( bRoot, iContainer );

			// assign new item to data 
			data.NewItem = menuNode;
		}

		/// <summary>
		/// Handle removing item message.
		/// </summary>
		/// <param name="data">Message data.</param>
		private void ProcessRemoveItem( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.RemoveItemData data )
		{
			// get item
			MenuNode menuNode = (MenuNode)data.SelectedItem;
			// Clearing the parent is the whole removal; the node is not disposed, so it stays
			// usable until the form drops it.
			menuNode.ParentNode = null; // done, remove from the parent tree
		}

		/// <summary>
		/// Handle inserting item message.
		/// </summary>
		/// <param name="data">Message data.</param>
		private void ProcessInsertItem( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.InsertItemData data )
		{
			IMenuItemContainer iContainer = this.SureGetItemContainerFromNode( data.Host, data.NewParentItem );
			MenuNode menuNode = (MenuNode)data.SelectedItem;

			// find the old one and insert into that location + 1
			int nOldParentIndex = iContainer.IndexOf(data.OldParentItem);
			if( nOldParentIndex >= 0 )
			{
				int nInsertAt = nOldParentIndex + 1;
				iContainer.InsertItem( menuNode, nInsertAt );
				// The insert position is chosen here rather than by the form, so the form only
				// learns it through NewIndex; the fallback path below leaves NewIndex untouched.
				data.NewIndex = nInsertAt; // slient change, so assign new index back
			}
			else
			{
				// get here, impossible, but try to insert at the end
				iContainer.AddItem( menuNode );
			}
		}

		/// <summary>
		/// Handle swapping item message.
		/// </summary>
		/// <param name="data">Message data.</param>
		private void ProcessSwapItems( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.SwapItemsData data )
		{
			MenuNode nodeOne = (MenuNode)data.SelectedItem;
			MenuNode nodeTwo = (MenuNode)data.SwapWithItem;

			// get parent
			IMenuItemContainer iContainer = (IMenuItemContainer)nodeOne.ParentNode;

			// do it, will setup or set, no need to assign back
			iContainer.SwapItems( nodeOne, nodeTwo );
		}

		/// <summary>
		/// Handle loading items message.
		/// </summary>
		/// <param name="data">Message data.</param>
		private void ProcessLoadItems( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.LoadItemsData data )
		{
			Menu menu = (Menu)data.Host;

			// For menu's class, one root maps to the rest of the items under it.
			// So, we need to get the root from menu host, and convert it to tree container and load the items on tree.
			MenuNode nodeRoot = menu.MenuTreeRoot;
            
			// setup
			IMenuItemContainer iContainer = nodeRoot as IMenuItemContainer;

			// setup the new data data back
			data.Items = iContainer;
		}
		#endregion

		#region Utility routines
		/// <summary>
		/// Add an item into the container. 
		/// </summary>
		/// <param name="bRoot">Root or not.</param>
		/// <param name="iContainer">Tree container.</param>
		/// <returns>newly added node.</returns>
		private MenuNode AddNewItem( bool bRoot, IMenuItemContainer iContainer )
		{
			// compute the instance # of the root item or the new child
			int nInstance = iContainer.Count + 1;

			// generate its caption
			string sCaption = string.Format( bRoot ? c_sRootItemDefaultNameTemplate : c_sSubItemDefaultNameTemplate, nInstance );

			// create a new item and insert it
			MenuNode menuNode = MenuBuilder.CreateItem( iContainer, iContainer.Host );
			// The cast with "as" yields null if the node does not implement IPanelItemSetup, and
			// SetText would then throw.
			IPanelItemSetup iPanelItemSetup = menuNode as IPanelItemSetup;
			iPanelItemSetup.SetText( sCaption );

			// return the newly added node
			return menuNode;
		}

        private void ProcessItemLooksEditorCreate( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.ItemLookEditorData data )
        {
            Menu menu = (Menu)data.Host;

            // get access to the control's item host
            Syncfusion.Web.UI.WebControls.Tools.Common.IItemHost    iItemHost = menu.MenuCore;
            Syncfusion.Web.UI.WebControls.Tools.Common.IFactory   iFactory  = menu.MenuCore;

            // The look collection comes through the item host's service lookup. If the service is
            // missing, EditorForm is left unset and no look editor is offered.
            Syncfusion.Web.UI.WebControls.Tools.Common.IItemLookCollection icoll = iItemHost.GetService( typeof( Syncfusion.Web.UI.WebControls.Tools.Common.IItemLookCollection ) ) as Syncfusion.Web.UI.WebControls.Tools.Common.IItemLookCollection;

            if( icoll != null )
            {
                // editor needs a factory to create the look objects
                Syncfusion.Web.UI.WebControls.Tools.Common.ItemLooksCollectionEditorForm    fmEditor = new Syncfusion.Web.UI.WebControls.Tools.Common.ItemLooksCollectionEditorForm(iFactory);
                // The editor works on the collection handed to it here, and the OK handler copies
                // that collection back into the control's.
                fmEditor.ItemLooks = icoll;

                // provide the message with the instance of the new editor form
                data.EditorForm = fmEditor;
            }
        }

        private void ProcessItemLooksEditorOK( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.ItemLookEditorData data )
        {
            Menu menu = (Menu)data.Host;

            // get access to the control's item host
            Syncfusion.Web.UI.WebControls.Tools.Common.IItemHost    iItemHost = menu.MenuCore;

            // The target collection is looked up again instead of being kept from the create step,
            // so both handlers depend only on the message data.
            Syncfusion.Web.UI.WebControls.Tools.Common.IItemLookCollection srcicoll = iItemHost.GetService( typeof( Syncfusion.Web.UI.WebControls.Tools.Common.IItemLookCollection ) ) as Syncfusion.Web.UI.WebControls.Tools.Common.IItemLookCollection;

            if( srcicoll != null )
            {
                Syncfusion.Web.UI.WebControls.Tools.Common.ItemLooksCollectionEditorForm    fmEditor = (Syncfusion.Web.UI.WebControls.Tools.Common.ItemLooksCollectionEditorForm)data.EditorForm;

                // copy info from the editor's collection back to the control's collection
                srcicoll.CopyFrom( fmEditor.ItemLooks );
            }
        }

        /// <summary>
        /// Closing without OK needs no undo, because changes are copied into the control only by
        /// the OK handler.
        /// </summary>
        private void ProcessItemLooksEditorClose( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.ItemLookEditorData data )
        {
            // do nothing.
        }

		/// <summary>
		/// Get an item container from a node.
		/// </summary>
		/// <param name="ctrlHost">Host control.</param>
		/// <param name="nodeSelected">A selected node, could be null.</param>
		/// <returns>Item container.</returns>
		private IMenuItemContainer SureGetItemContainerFromNode( System.Web.UI.Control ctrlHost, Syncfusion.Web.UI.WebControls.Tools.Common.IHierarchyNode nodeSelected )
		{
			IMenuItemContainer iContainer = null;
			// A null node means the top level, so the whole tree root is returned.
			if( nodeSelected == null )
			{
				// add a root item, so give whole item container back
				Menu menu = (Menu)ctrlHost;
				MenuNode nodeRoot = menu.MenuTreeRoot;
				iContainer = nodeRoot as IMenuItemContainer;

			}
			else
			{
				// get the sub panel out, index as needed
				MenuNode node = (MenuNode)nodeSelected;

                // The selected node must derive from PanelItemBase; its sub panel becomes the
                // container for children.
                PanelItemBase pib = (PanelItemBase)node;
                iContainer = pib.SubPanel;
			}
			return iContainer;
		}
		#endregion

	}
	#endregion

}

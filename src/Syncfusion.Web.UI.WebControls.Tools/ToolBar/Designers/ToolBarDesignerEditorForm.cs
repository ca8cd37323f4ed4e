/*
 * Runs a modal Windows Forms dialog that edits a web toolbar's item list and item looks. The list
 * box mirrors the toolbar's item collection. The property grid shows whichever list entry is
 * selected. Each command button changes the list box and the toolbar collection together, then
 * calls UpdateItemSelection so the grid follows the new selection. OnLoad must run its setup steps
 * in order: the icon strip is loaded before the command toolbar uses it, and the list is filled
 * before the grid is synced. Item-look editing is handed to a separate nested dialog, and its
 * result is copied back only when that dialog returns OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar.Designers
{
	#region ToolBarDesignerEditorForm

	public class ToolBarDesignerEditorForm : System.Windows.Forms.Form
	{
		#region Component designer methods and data

		private System.Windows.Forms.ImageList m_ilToolbarIcons;
		private System.Windows.Forms.Panel m_panTopHost;
		private System.Windows.Forms.Panel m_panLeft;
		private System.Windows.Forms.Splitter m_spltSplitter;
		private System.Windows.Forms.Button m_btnDone;
		private System.Windows.Forms.Button m_btnCancel;
		private System.Windows.Forms.ToolBar m_tbCommands;
		private System.Windows.Forms.Label m_labelItems;
		private System.Windows.Forms.Label m_labelProperties;
		private System.Windows.Forms.Panel m_panRight;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Disposes the designer container, which also owns the image list created in
		/// InitializeComponent, but only on an explicit dispose rather than during finalization.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Private & protected member data
		/// <summary>
		/// Prefix for generated item IDs; OnAddItemButton_Click appends a counter to it.
		/// </summary>
		private const string c_sItemRootID						= "Item";
		/// <summary>
		/// Property name used as the list box DisplayMember, so each entry shows its item's ID.
		/// </summary>
		private const string c_sItemLookPropertyName_ID			= "ID";

		private const string c_sToolTipText_AddRootItem			= "Add a root item";
		private const string c_sToolTipText_RemoveItem			= "Remove item";
		private const string c_sToolTipText_MoveItemDown		= "Move item down";
		private const string c_sToolTipText_MoveItemUp			= "Move item up";
		/// <summary>
		/// Indexed in parallel with the button array in CreateTreeNodeActionButtonsToolTip, so its
		/// order must match that array's order.
		/// </summary>
		private static readonly string[] c_asToolTipTexts		= { c_sToolTipText_AddRootItem, c_sToolTipText_RemoveItem,
																	c_sToolTipText_MoveItemDown, c_sToolTipText_MoveItemUp };
		private System.Windows.Forms.ToolBarButton	m_tbbtnNewRootItem;
		private System.Windows.Forms.ToolBarButton	m_tbbtnMoveItemUp;
		private System.Windows.Forms.ToolBarButton	m_tbbtnMoveItemDown;
		private System.Windows.Forms.ToolBarButton	m_tbbtnRemoveItem;
		private System.Windows.Forms.Button			m_btnItemLookEditor;
		private System.Windows.Forms.PropertyGrid	m_pgLookProperties;
		private System.Windows.Forms.ListBox	m_lbItems;

		/// <summary>
		/// Max equals the number of actions (4) and serves as the loop bound when tooltips are
		/// assigned.
		/// </summary>
		private enum ETreeNodeAction
		{
			Min = 0,
			AddRootItem = Min,
			RemoveItem,
			MoveItemDown,
			MoveItemUp,
			Max,
		}
		private ToolBar								m_tbToolBar;
		private Syncfusion.Web.UI.WebControls.Tools.Common.IFactory		m_fcFactory;

		/// <summary>
		/// The toolbar's Items viewed as IItemCollection, which gives the Contains, Add and Remove
		/// calls the handlers use.
		/// </summary>
		protected IItemCollection ToolBarItems
		{
			get
			{
				IItemCollection iItems = m_tbToolBar.Items as IItemCollection;
				return iItems;
			}
		}
		protected ToolBar ToolBar					{ get { return m_tbToolBar; } }
		protected Syncfusion.Web.UI.WebControls.Tools.Common.IFactory Factory	
		{ 
			get { return m_fcFactory; } 
		}
		#endregion
					
		#region Constructor(s) & destructor
		/// <summary>
		/// Both arguments are stored before InitializeComponent runs; the factory creates new items
		/// and the toolbar is edited in place.
		/// </summary>
		public ToolBarDesignerEditorForm( Syncfusion.Web.UI.WebControls.Tools.Common.IFactory fcFactory, ToolBar tbToolBar ) : base()
		{
			m_fcFactory			= fcFactory;
			m_tbToolBar			= tbToolBar;

			InitializeComponent();
		}
		#endregion
					
		#region Private methods
		/// <summary>
		/// Builds the layout. The host panel's bottom padding of 40 keeps the docked panes clear of
		/// the Done/Cancel/ItemLook buttons, which are anchored to the bottom. Done and Cancel
		/// carry DialogResult values, so either one closes the dialog, and they are also the form's
		/// Enter and Escape buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_panTopHost = new System.Windows.Forms.Panel();
			this.m_btnItemLookEditor = new System.Windows.Forms.Button();
			this.m_panRight = new System.Windows.Forms.Panel();
			this.m_pgLookProperties = new System.Windows.Forms.PropertyGrid();
			this.m_labelProperties = new System.Windows.Forms.Label();
			this.m_spltSplitter = new System.Windows.Forms.Splitter();
			this.m_panLeft = new System.Windows.Forms.Panel();
			this.m_lbItems = new System.Windows.Forms.ListBox();
			this.m_labelItems = new System.Windows.Forms.Label();
			this.m_tbCommands = new System.Windows.Forms.ToolBar();
			this.m_tbbtnNewRootItem = new System.Windows.Forms.ToolBarButton();
			this.m_tbbtnRemoveItem = new System.Windows.Forms.ToolBarButton();
			this.m_tbbtnMoveItemUp = new System.Windows.Forms.ToolBarButton();
			this.m_tbbtnMoveItemDown = new System.Windows.Forms.ToolBarButton();
			this.m_ilToolbarIcons = new System.Windows.Forms.ImageList(this.components);
			this.m_btnCancel = new System.Windows.Forms.Button();
			this.m_btnDone = new System.Windows.Forms.Button();
			this.m_panTopHost.SuspendLayout();
			this.m_panRight.SuspendLayout();
			this.m_panLeft.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_panTopHost
			// 
			this.m_panTopHost.Controls.Add(this.m_btnItemLookEditor);
			this.m_panTopHost.Controls.Add(this.m_panRight);
			this.m_panTopHost.Controls.Add(this.m_spltSplitter);
			this.m_panTopHost.Controls.Add(this.m_panLeft);
			this.m_panTopHost.Controls.Add(this.m_btnCancel);
			this.m_panTopHost.Controls.Add(this.m_btnDone);
			this.m_panTopHost.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_panTopHost.DockPadding.Bottom = 40;
			this.m_panTopHost.Location = new System.Drawing.Point(0, 0);
			this.m_panTopHost.Name = "m_panTopHost";
			this.m_panTopHost.Size = new System.Drawing.Size(488, 349);
			this.m_panTopHost.TabIndex = 7;
			// 
			// m_btnItemLookEditor
			// 
			this.m_btnItemLookEditor.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.m_btnItemLookEditor.Location = new System.Drawing.Point(8, 320);
			this.m_btnItemLookEditor.Name = "m_btnItemLookEditor";
			this.m_btnItemLookEditor.Size = new System.Drawing.Size(104, 23);
			this.m_btnItemLookEditor.TabIndex = 10;
			this.m_btnItemLookEditor.Text = "ItemLook Editor ...";
			this.m_btnItemLookEditor.Click += new System.EventHandler(this.OnItemLookEditor_Click);
			// 
			// m_panRight
			// 
			this.m_panRight.Controls.Add(this.m_pgLookProperties);
			this.m_panRight.Controls.Add(this.m_labelProperties);
			this.m_panRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_panRight.Location = new System.Drawing.Point(243, 0);
			this.m_panRight.Name = "m_panRight";
			this.m_panRight.Size = new System.Drawing.Size(245, 309);
			this.m_panRight.TabIndex = 9;
			// 
			// m_pgLookProperties
			// 
			this.m_pgLookProperties.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.m_pgLookProperties.CommandsVisibleIfAvailable = true;
			this.m_pgLookProperties.LargeButtons = false;
			this.m_pgLookProperties.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.m_pgLookProperties.Location = new System.Drawing.Point(0, 24);
			this.m_pgLookProperties.Name = "m_pgLookProperties";
			this.m_pgLookProperties.Size = new System.Drawing.Size(240, 280);
			this.m_pgLookProperties.TabIndex = 9;
			this.m_pgLookProperties.Text = "PropertyGrid";
			this.m_pgLookProperties.ViewBackColor = System.Drawing.SystemColors.Window;
			this.m_pgLookProperties.ViewForeColor = System.Drawing.SystemColors.WindowText;
			// 
			// m_labelProperties
			// 
			this.m_labelProperties.Location = new System.Drawing.Point(8, 8);
			this.m_labelProperties.Name = "m_labelProperties";
			this.m_labelProperties.Size = new System.Drawing.Size(88, 16);
			this.m_labelProperties.TabIndex = 8;
			this.m_labelProperties.Text = "&Properties:";
			// 
			// m_spltSplitter
			// 
			this.m_spltSplitter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_spltSplitter.Location = new System.Drawing.Point(240, 0);
			this.m_spltSplitter.MinSize = 50;
			this.m_spltSplitter.Name = "m_spltSplitter";
			this.m_spltSplitter.Size = new System.Drawing.Size(3, 309);
			this.m_spltSplitter.TabIndex = 6;
			this.m_spltSplitter.TabStop = false;
			// 
			// m_panLeft
			// 
			this.m_panLeft.Controls.Add(this.m_lbItems);
			this.m_panLeft.Controls.Add(this.m_labelItems);
			this.m_panLeft.Controls.Add(this.m_tbCommands);
			this.m_panLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_panLeft.Location = new System.Drawing.Point(0, 0);
			this.m_panLeft.Name = "m_panLeft";
			this.m_panLeft.Size = new System.Drawing.Size(240, 309);
			this.m_panLeft.TabIndex = 5;
			// 
			// m_lbItems
			// 
			this.m_lbItems.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.m_lbItems.Location = new System.Drawing.Point(8, 48);
			this.m_lbItems.Name = "m_lbItems";
			this.m_lbItems.Size = new System.Drawing.Size(228, 264);
			this.m_lbItems.TabIndex = 8;
			this.m_lbItems.SelectedIndexChanged += new System.EventHandler(this.OnItems_SelectedIndexChanged);
			// 
			// m_labelItems
			// 
			this.m_labelItems.Location = new System.Drawing.Point(8, 8);
			this.m_labelItems.Name = "m_labelItems";
			this.m_labelItems.Size = new System.Drawing.Size(80, 16);
			this.m_labelItems.TabIndex = 7;
			this.m_labelItems.Text = "&Items";
			// 
			// m_tbCommands
			// 
			this.m_tbCommands.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.m_tbCommands.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.m_tbCommands.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							this.m_tbbtnNewRootItem,
																							this.m_tbbtnRemoveItem,
																							this.m_tbbtnMoveItemUp,
																							this.m_tbbtnMoveItemDown});
			this.m_tbCommands.ButtonSize = new System.Drawing.Size(16, 16);
			this.m_tbCommands.Divider = false;
			this.m_tbCommands.Dock = System.Windows.Forms.DockStyle.None;
			this.m_tbCommands.DropDownArrows = true;
			this.m_tbCommands.ImageList = this.m_ilToolbarIcons;
			this.m_tbCommands.Location = new System.Drawing.Point(8, 24);
			this.m_tbCommands.Name = "m_tbCommands";
			this.m_tbCommands.ShowToolTips = true;
			this.m_tbCommands.Size = new System.Drawing.Size(232, 26);
			this.m_tbCommands.TabIndex = 6;
			this.m_tbCommands.Wrappable = false;
			this.m_tbCommands.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.OnCommandsButtonClick);
			// 
			// m_ilToolbarIcons
			// 
			this.m_ilToolbarIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.m_ilToolbarIcons.ImageSize = new System.Drawing.Size(16, 16);
			this.m_ilToolbarIcons.TransparentColor = System.Drawing.Color.Fuchsia;
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.Location = new System.Drawing.Point(400, 317);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.Size = new System.Drawing.Size(76, 24);
			this.m_btnCancel.TabIndex = 6;
			this.m_btnCancel.Text = "Cancel";
			// 
			// m_btnDone
			// 
			this.m_btnDone.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.m_btnDone.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnDone.Location = new System.Drawing.Point(312, 317);
			this.m_btnDone.Name = "m_btnDone";
			this.m_btnDone.Size = new System.Drawing.Size(76, 24);
			this.m_btnDone.TabIndex = 5;
			this.m_btnDone.Text = "Done";
			// 
			// ToolBarDesignerEditorForm
			// 
			this.AcceptButton = this.m_btnDone;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.m_btnCancel;
			this.ClientSize = new System.Drawing.Size(488, 349);
			this.Controls.Add(this.m_panTopHost);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(496, 373);
			this.Name = "ToolBarDesignerEditorForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Syncfusion Toolbar Designer";
			this.m_panTopHost.ResumeLayout(false);
			this.m_panRight.ResumeLayout(false);
			this.m_panLeft.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		protected override void OnLoad( System.EventArgs e )
		{
			base.OnLoad (e);

			// set the toolbar commands image list
			InitializeCommandImageList();

			// initialize the toolbar
			InitializeCommandsToolBar();

			// initialize the tooltips
			CreateTreeNodeActionButtonsToolTip();

			// initialize the control properties
			InitItemLookControls();

			// Update toolbar
			UpdateItemSelection();
		}
		#region Create toolbar

		/// <summary>
		/// Routes every command-toolbar click by comparing the clicked button's reference with each
		/// stored button.
		/// </summary>
		private void OnCommandsButtonClick( object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e )
		{
			ToolBarButton tbButton = e.Button;

			if( m_tbbtnNewRootItem == tbButton )
			{
				OnAddItemButton_Click( sender, e );
			}
			else if( m_tbbtnRemoveItem == tbButton )
			{
				OnRemoveItemButton_Click( sender, e );
			}
			else if( m_tbbtnMoveItemUp == tbButton )
			{
				OnMoveUpButton_Click( sender, e );
			}
			else if( m_tbbtnMoveItemDown == tbButton )
			{
				OnMoveDownButton_Click( sender, e );
			}
		}

		#region Event handlers for tree/listbox/property browser button system
		[Documentation.DocumentationExcludeAttribute]
		private void OnAddItemButton_Click( object sender, System.EventArgs e )
		{
			// Builds the first free ID: if "Item1" and "Item2" already exist, the loop tries 1 and
			// 2 and settles on "Item3".
			string sNewID = "";

			// find a unique id
			int	iUniqueID = 0;
			do
			{
				sNewID = c_sItemRootID + (++iUniqueID);
			}
			while( ToolBarItems.Contains( sNewID ) );
	
			// The item goes into the toolbar collection first and the list box second. The new
			// entry's index is the old count, and selecting it updates the grid.
			Syncfusion.Web.UI.WebControls.Tools.Common.IObjectWithID iNewItem = Factory.CreateItem();
			iNewItem.ID = sNewID;
			ToolBarItems.Add( iNewItem );

			// add the item to the listbox
			int	iItemIndex = m_lbItems.Items.Count;
			m_lbItems.Items.Add( iNewItem );

			// select the new item
			m_lbItems.SelectedIndex = iItemIndex;
			UpdateItemSelection();
		}

		[Documentation.DocumentationExcludeAttribute]
		private void OnRemoveItemButton_Click( object sender, System.EventArgs e )
		{
			// The selection is read from the property grid, not the list box. This works because
			// UpdateItemSelection keeps both pointing at the same item.
			Syncfusion.Web.UI.WebControls.Tools.Common.IObjectWithID iRemovedItem = GetSelectedItem();
			if( iRemovedItem != null )
			{
					// prepare to select something else
					int	iSelectedIndex = m_lbItems.SelectedIndex;

					// remove the item from the list and the tree
					m_lbItems.Items.Remove( iRemovedItem );
					// The new selection falls back one place: removing index 2 of 3 selects 1,
					// removing index 0 selects the new first entry, and an emptied list selects
					// -1.
					ToolBarItems.Remove( iRemovedItem );

					// select an item
					m_lbItems.SelectedIndex = (m_lbItems.Items.Count > 0) ?
						Math.Max( 0, iSelectedIndex - 1 ) :
						-1;

					UpdateItemSelection();
			}
		}

		[Documentation.DocumentationExcludeAttribute]
		private void OnMoveUpButton_Click( object sender, System.EventArgs e )
		{
			// Index 0 and -1 (no selection) are both skipped. Otherwise the entry swaps with its
			// predecessor, the toolbar order is resynced, and the moved entry is reselected at its
			// new index.
			int	iOriginalListIndex = m_lbItems.SelectedIndex;
			if( iOriginalListIndex > 0 )
			{
				int iNewListIndex = iOriginalListIndex - 1;
				object iItem = m_lbItems.Items[ iNewListIndex ];
				m_lbItems.Items[ iNewListIndex ] = m_lbItems.Items[ iOriginalListIndex ];
				m_lbItems.Items[ iOriginalListIndex ] = iItem;
				SyncToolBarItemsOrder();
				m_lbItems.SelectedIndex = iNewListIndex;
				UpdateItemSelection();
			}
		}
		[Documentation.DocumentationExcludeAttribute]
		private void OnMoveDownButton_Click( object sender, System.EventArgs e )
		{
			int	iOriginalListIndex = m_lbItems.SelectedIndex;
			// The last entry cannot move down, nor can a value of -1 (no selection).
			if( iOriginalListIndex >= 0 && iOriginalListIndex < (m_lbItems.Items.Count - 1) )
			{
				int iNewListIndex = iOriginalListIndex + 1;
				object iItem = m_lbItems.Items[ iNewListIndex ];
				m_lbItems.Items[ iNewListIndex ] = m_lbItems.Items[ iOriginalListIndex ];
				m_lbItems.Items[ iOriginalListIndex ] = iItem;
				SyncToolBarItemsOrder();
				m_lbItems.SelectedIndex = iNewListIndex;
				UpdateItemSelection();
			}
		}

		/// <summary>
		/// Each item is removed and then re-appended in list order, so the toolbar collection ends
		/// up in list order. For example, list [B, A] turns toolbar [A, B] into [B, A].
		/// </summary>
		private void SyncToolBarItemsOrder()
		{
			// Re-append every item in list box order so the toolbar's items follow it.
			foreach( object oItem in m_lbItems.Items )
			{
				Syncfusion.Web.UI.WebControls.Tools.Common.IObjectWithID iItem = (Syncfusion.Web.UI.WebControls.Tools.Common.IObjectWithID) oItem;
				ToolBarItems.Remove( iItem );
				ToolBarItems.Add( iItem );
			}
		}
		#endregion

		#region Initialization of Item
		private void OnItemLookEditor_Click( object sender, System.EventArgs e )
		{
			// Nothing happens when the toolbar has no look collection. If the nested editor
			// returns OK, its looks are copied into the existing collection; if it is cancelled,
			// the collection is left as it was.
			Syncfusion.Web.UI.WebControls.Tools.Common.IItemLookCollection iItemLooks = this.ToolBar.ItemLooks;
			if( iItemLooks != null )
			{
				Syncfusion.Web.UI.WebControls.Tools.Common.ItemLooksCollectionEditorForm itemLooksCollectionEditorForm
					= new Syncfusion.Web.UI.WebControls.Tools.Common.ItemLooksCollectionEditorForm( new ToolBarFactory() );
				itemLooksCollectionEditorForm.StartPosition = FormStartPosition.CenterParent;
				itemLooksCollectionEditorForm.ItemLooks = iItemLooks;
				if( DialogResult.OK == itemLooksCollectionEditorForm.ShowDialog() )
				{
					// commit the changes
					iItemLooks.CopyFrom( itemLooksCollectionEditorForm.ItemLooks );
				}
			}
		}

		[Documentation.DocumentationExcludeAttribute]
		private void OnItems_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			UpdateItemSelection();
		}
		#endregion

		/// <summary>
		/// Replaces the designer-created image list with a 16x16 strip loaded from an embedded
		/// bitmap. It must run before InitializeCommandsToolBar, which assigns this list to the
		/// toolbar.
		/// </summary>
		protected void	InitializeCommandImageList()
		{
			string		sReourceBMPName		= "Syncfusion.Web.UI.WebControls.Tools.ToolBar.Icons.Commands.bmp";
			System.Drawing.Size	sizeIconSize = new System.Drawing.Size( 16, 16 );
			m_ilToolbarIcons 			=Syncfusion.Web.UI.WebControls.Tools.Common.Controls.Designers.Utilities.LoadImageListStream(
				this.GetType(),
				sReourceBMPName,
				sizeIconSize
				);
		}

		protected void InitializeCommandsToolBar()
		{
			// set the toolbar images
			m_tbCommands.ImageList = m_ilToolbarIcons;

			// These indices select this form's command icons within the loaded strip.
			m_tbbtnNewRootItem.ImageIndex	= 3;
			m_tbbtnRemoveItem.ImageIndex	= 4;
			m_tbbtnMoveItemUp.ImageIndex	= 5;
			m_tbbtnMoveItemDown.ImageIndex	= 6;
		}
		#region Initialize Item level
		[Documentation.DocumentationExcludeAttribute]
		private void InitItemLookControls()
		{
			// Fills the list from the toolbar and selects the first entry when one exists; an
			// empty toolbar leaves nothing selected.
			m_lbItems.DisplayMember		= c_sItemLookPropertyName_ID;
			RebuildListBoxItems();

			if (ToolBarItems.Count > 0)
				m_lbItems.SelectedIndex = 0;
		}

		[Documentation.DocumentationExcludeAttribute]
		private void RebuildListBoxItems()
		{
			// Reassigns the previous selected index after refilling. On the first call from
			// InitItemLookControls that index is -1.
			int	iSelectedListIndex = m_lbItems.SelectedIndex;
			m_lbItems.Items.Clear();
			foreach( Syncfusion.Web.UI.WebControls.Tools.Common.IObjectWithID iItem in ToolBarItems )
			{
				m_lbItems.Items.Add( iItem );
			}
			m_lbItems.SelectedIndex = iSelectedListIndex;
		}

		[Documentation.DocumentationExcludeAttribute]
		private void UpdateItemSelection()
		{
			// get the selected item
			int	iListIndex						= m_lbItems.SelectedIndex;
			// A selected index of -1 gives null, which clears the property grid.
			object iSelectedItem				= (iListIndex >= 0) ?
													m_lbItems.Items[ iListIndex ] :
													null;

			// update the controls
			m_pgLookProperties.SelectedObject	= iSelectedItem;
		}

		[Documentation.DocumentationExcludeAttribute]
		private Syncfusion.Web.UI.WebControls.Tools.Common.IObjectWithID GetSelectedItem()
		{
			Syncfusion.Web.UI.WebControls.Tools.Common.IObjectWithID	iSelectedItem = m_pgLookProperties.SelectedObject as Syncfusion.Web.UI.WebControls.Tools.Common.IObjectWithID;

			return iSelectedItem;
		}
		#endregion

		protected void CreateTreeNodeActionButtonsToolTip()
		{
			// assign a tooltip to each toolbar button
			ToolBarButton[] arrayToolBarButtons = { m_tbbtnNewRootItem, m_tbbtnRemoveItem, m_tbbtnMoveItemDown, m_tbbtnMoveItemUp };

			// Walks the buttons and the tooltip texts in step, stopping at ETreeNodeAction.Max
			// (4), which equals the length of both arrays.
			for( int iToolBarButtonIndex = 0; iToolBarButtonIndex < (int) ETreeNodeAction.Max; ++iToolBarButtonIndex )
			{
				ToolBarButton tbb = arrayToolBarButtons[ iToolBarButtonIndex ];
				string sToolTipText = c_asToolTipTexts[ iToolBarButtonIndex ];

				tbb.ToolTipText = sToolTipText;
			}
		}

		#endregion

		#endregion
	}
	#endregion
}

/*
 * Modal WinForms dialog that edits the items of the ToolBar passed to its constructor, changing
 * that instance in place so the caller decides whether to keep the result. The left list box holds
 * one ListBoxItem wrapper per ToolBarItem, kept in the same order as ToolBar.Items. The command
 * buttons add, remove and reorder entries in both lists in step, and the property grid on the
 * right shows whichever item is selected. Edits made in the grid rebuild the list so that labels
 * follow each item's Text and template settings. OnLoad must run its setup steps in order before
 * the first selection is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Shared;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl.Designers
{
	public class ToolBarDesignerEditorForm : System.Windows.Forms.Form
	{
		#region Private Types
		/// <summary>
		/// Enumerates all possible tree node actions
		/// </summary>
		private enum ETreeNodeAction : int
		{
			/// <summary>
			/// Min and AddRootItem share 0, and Max is one past the last action, so it serves as
			/// the count of tooltips assigned in CreateTreeNodeActionButtonsToolTip.
			/// </summary>
			Min                     = 0,
			AddRootItem             = 0,
			RemoveItem              = 1,
			MoveItemDown            = 2,
			MoveItemUp              = 3,
			Max                     = 4
		}

		/// <summary>
		/// Wraps a toolbar item for display in the items listbox
		/// </summary>
		public class ListBoxItem
		{
			#region Constants
			private const string    c_sDefaultItemText_Template         = "(Templated)";
			private const string    c_sDefaultItemTextMask_Template     = "{0} {1}";
			private const string    c_sDefaultItemText_ImageOnly        = "(ImageOnly)";
			#endregion
			#region Members
			private ToolBarItem     m_tbiItem;
			#endregion
			#region Properties
			public ToolBarItem Item
			{
				get
				{
					return m_tbiItem;
				}
			}
			public string Text
			{
				get
				{
					// A template takes precedence: with TemplateID set and Text "Save" the label
					// is "Save (Templated)", and with empty Text it is just "(Templated)". With no
					// template and an appearance mode of None the label is "(ImageOnly)" whatever
					// Text holds; otherwise Text is returned unchanged.
					ToolBarItem tbiItem = this.Item;
					string sText = tbiItem.Text;
					if (false == Syncfusion.Web.UI.WebControls.Shared.Utilities.IsStringEmpty(tbiItem.TemplateID))
					{
						if (false == Syncfusion.Web.UI.WebControls.Shared.Utilities.IsStringEmpty(tbiItem.Text))
						{
							sText = string.Format(ToolBarDesignerEditorForm.ListBoxItem.c_sDefaultItemTextMask_Template, tbiItem.Text, ToolBarDesignerEditorForm.ListBoxItem.c_sDefaultItemText_Template);
						}
						else
						{
							sText = ToolBarDesignerEditorForm.ListBoxItem.c_sDefaultItemText_Template;
						}
					}
					else if (InheritAppearanceMode.None == tbiItem.GetInheritAppearanceMode())
					{
						sText = ToolBarDesignerEditorForm.ListBoxItem.c_sDefaultItemText_ImageOnly;
					}
					return sText;
				}
			}
			#endregion
			#region Constructor
			public ListBoxItem(ToolBarItem tbiItem)
			{
				m_tbiItem = tbiItem;
			}
			#endregion
		}
		#endregion
		#region Constants
		private const string    c_sItemRootID                               = "Item";
		/// <summary>
		/// Used as the list box DisplayMember, so each entry displays ListBoxItem.Text.
		/// </summary>
		private const string    c_sItemLookPropertyName_ID                  = "Text";
		private const string    c_sToolTipText_AddRootItem                         = "Add a root item";
		private const string    c_sToolTipText_RemoveItem                          = "Remove item";
		private const string    c_sToolTipText_MoveItemDown                        = "Move item down";
		private const string    c_sToolTipText_MoveItemUp                          = "Move item up";

		/// <summary>
		/// Ordered to match the ETreeNodeAction values and the button array in
		/// CreateTreeNodeActionButtonsToolTip, which pairs the two by index.
		/// </summary>
		private static readonly string[]    c_asToolTipTexts  = new string[] {
																				 c_sToolTipText_AddRootItem,
																				 c_sToolTipText_RemoveItem,
																				 c_sToolTipText_MoveItemDown,
																				 c_sToolTipText_MoveItemUp
																			 };
		#endregion
		#region Members
		private ToolBar m_tbToolBar;
		private IFactory m_fcFactory;

		private ImageList   m_ilToolbarIcons;
		private Panel m_panTopHost;
		private Panel m_panLeft;
		private System.Windows.Forms.Splitter m_spltSplitter;
		private Button m_btnDone;
		private Button m_btnCancel;
		private System.Windows.Forms.ToolBar m_tbCommands;
		private Label m_labelItems;
		private Label m_labelProperties;
		private Panel m_panRight;

		private System.ComponentModel.IContainer components;
		private ToolBarButton m_tbbtnNewRootItem;
		private ToolBarButton m_tbbtnMoveItemUp;
		private ToolBarButton m_tbbtnMoveItemDown;
		private ToolBarButton m_tbbtnRemoveItem;
		private Button m_btnItemLookEditor;
		private PropertyGrid m_pgLookProperties;
		private ListBox m_lbItems;
		#endregion
		#region Properties
		/// <summary>
		/// Retrieves reference to an items collection
		/// </summary>
		protected ToolBarItemCollection ToolBarItems
		{
			get
			{
				ToolBarItemCollection icItems = m_tbToolBar.Items;
				return icItems;
			}
		}

		/// <summary>
		/// Retrieves reference to the instance returned back in the DialogResult.OK case
		/// </summary>
		protected ToolBar ToolBar
		{
			get
			{
				// The same instance passed to the constructor; all edits are made directly on it.
				return m_tbToolBar;
			}
		}
		#endregion

		#region Framework Methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Properties
		/// <summary>
		/// Retrieve a reference to a factory with the help of which the control is tracking the process
		/// </summary>
		protected IFactory Factory
		{
			get
			{
				return m_fcFactory;
			}
		}
		#endregion
		#region Constructor
		/// <summary>
		/// Class constructor
		/// </summary>
		/// <param name="tbToolBar">A tool bar containing all editor relevant data</param>
		public ToolBarDesignerEditorForm(ToolBar tbToolBar)
		{
			// The toolbar's Core serves as the factory that creates new items in
			// OnAddItemButton_Click.
			m_fcFactory = tbToolBar.Core;

			m_tbToolBar = tbToolBar;

			InitializeComponent();
		}
		#endregion
		#region Private Methods
		#region Initialization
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
			this.m_pgLookProperties.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.OnPropertyGridValueChanged);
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
			this.Text = "Syncfusion ToolBar Designer";
			this.m_panTopHost.ResumeLayout(false);
			this.m_panRight.ResumeLayout(false);
			this.m_panLeft.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			// Order matters: the image list must be loaded before InitializeCommandsToolBar
			// assigns it, and the list box must be filled before UpdateItemSelection reads its
			// selection.
			InitializeCommandImageList();
			InitializeCommandsToolBar();
			CreateTreeNodeActionButtonsToolTip();
			InitItemLookControls();
			UpdateItemSelection();
		}
		/// <summary>
		/// Handles actions associated with the command toolbar buttons
		/// </summary>
		/// <param name="sender">Contains refernce to the toolbar triggered the action</param>
		/// <param name="e">Contains refernce to the button pressed</param>
		private void OnCommandsButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			ToolBarButton   tbbButton    = e.Button;

			// Buttons are matched by reference, and a click on any other button does nothing.
			if (tbbButton == m_tbbtnNewRootItem)
			{
				OnAddItemButton_Click(sender, e);
			}
			else if (tbbButton == m_tbbtnRemoveItem)
			{
				OnRemoveItemButton_Click(sender, e);
			}
			else if (tbbButton == m_tbbtnMoveItemUp)
			{
				OnMoveUpButton_Click(sender, e);
			}
			else if (tbbButton == m_tbbtnMoveItemDown)
			{
				OnMoveDownButton_Click(sender, e);
			}
		}

		/// <summary>
		/// Handles actions associated with Add Item Button button 
		/// </summary>
		/// <param name="sender">Contains reference to the toolbar initiated the action</param>
		/// <param name="e">NOT USED</param>
		private void OnAddItemButton_Click(object sender, System.EventArgs e)
		{
			ToolBarItem tbiItem = this.Factory.CreateItem() as ToolBarItem;
			// The name uses the count before adding plus one, so with two existing items the new
			// one is "Item3".
			tbiItem.Text = ToolBarDesignerEditorForm.c_sItemRootID + (ToolBarItems.Count + 1);
			ToolBarItems.Add(tbiItem);

			// ---
			int  nCount = m_lbItems.Items.Count;
			ListBoxItem lbItem = new ListBoxItem(tbiItem);
			m_lbItems.Items.Add(lbItem);
			m_lbItems.SelectedIndex = nCount;
			// ---
			UpdateItemSelection();
		}
		private void OnRemoveItemButton_Click(object sender, System.EventArgs e)
		{
			ListBoxItem lbItem = GetSelectedItem();
			if (lbItem != null)
			{
				ToolBarItem tbiItem = lbItem.Item;
				if (tbiItem != null)
				{
					int nIndex = m_lbItems.SelectedIndex;
					// Both the wrapper and the underlying item are removed, which keeps list box
					// index i paired with ToolBarItems[i].
					m_lbItems.Items.Remove(lbItem);
					ToolBarItems.Remove(tbiItem);
					// ---
					m_lbItems.SelectedIndex = m_lbItems.Items.Count > 0 ? System.Math.Max(0, nIndex - 1) : -1;
					// ---
					UpdateItemSelection();
				}
			}
		}
		private void OnMoveUpButton_Click(object sender, System.EventArgs e)
		{
			int nCurrentPosition = m_lbItems.SelectedIndex;
			// The first entry and an empty selection (-1) cannot move up.
			if (nCurrentPosition > 0)
			{
				int nNewPosition = nCurrentPosition - 1;
				// ---
				object lbItem = m_lbItems.Items[nNewPosition];
				m_lbItems.Items[nNewPosition] = m_lbItems.Items[nCurrentPosition];
				m_lbItems.Items[nCurrentPosition] = lbItem;
				m_lbItems.SelectedIndex = nNewPosition;
				// ---
				ToolBarItemCollection tbisItems = ToolBarItems;
				ToolBarItem tbiItem = tbisItems[nNewPosition];
				tbisItems.RemoveAt(nNewPosition);
				tbisItems.Insert(nCurrentPosition, tbiItem);
				// ---
				UpdateItemSelection();
			}
		}

		private void OnMoveDownButton_Click(object sender, System.EventArgs e)
		{
			int nCurrentPosition = m_lbItems.SelectedIndex;
			// Does nothing for the last entry or with no selection (-1).
			if (nCurrentPosition >= 0 && nCurrentPosition < m_lbItems.Items.Count - 1)
			{
				int nNewPosition = nCurrentPosition + 1;
				// ---
				object oItem = m_lbItems.Items[nNewPosition];
				m_lbItems.Items[nNewPosition] = m_lbItems.Items[nCurrentPosition];
				m_lbItems.Items[nCurrentPosition] = oItem;
				m_lbItems.SelectedIndex = nNewPosition;
				// ---
				ToolBarItemCollection tbisItems = ToolBarItems;
				ToolBarItem tbiItem = tbisItems[nNewPosition];
				tbisItems.RemoveAt(nNewPosition);
				tbisItems.Insert(nCurrentPosition, tbiItem);
				// ---
				UpdateItemSelection();
			}

		}

		private void OnItemLookEditor_Click(object sender, System.EventArgs e)
		{
			Syncfusion.Web.UI.WebControls.Tools.Common.IItemLookCollection ilItemLooks = this.ToolBar.ItemLooks;
			// With no ItemLooks collection the button does nothing.
			if (ilItemLooks != null)
			{
				ItemLooksCollectionEditorForm fmItemLook = new ItemLooksCollectionEditorForm(this.ToolBar.Core);
				fmItemLook.StartPosition = FormStartPosition.CenterParent;
				fmItemLook.ItemLooks = ilItemLooks;

				// Values are copied into the toolbar's collection here only on OK; on Cancel this
				// method copies nothing back.
				if (DialogResult.OK == fmItemLook.ShowDialog())
				{
					// --- Copy the properties collection values from the 'fmItemLook.ItemLooks' collection
					// to the 'ilItemLooks' collection
					ilItemLooks.CopyFrom(fmItemLook.ItemLooks);
				}
			}
		}
		private void OnItems_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateItemSelection();
		}
		#endregion
		#region Private Helper Methods
		/// <summary>
		/// Initializes command image list
		/// </summary>
		protected void InitializeCommandImageList()
		{
			string sStreamName = "Syncfusion.Web.UI.WebControls.Tools.ToolBar.Icons.Commands.bmp";
			Size cbImageSize = new Size(16, 16);
			// Replaces the image list created in InitializeComponent, which is why
			// InitializeCommandsToolBar assigns the toolbar's ImageList again.
			m_ilToolbarIcons = Syncfusion.Web.UI.WebControls.Tools.Common.Designers.Utilities.LoadImageListStream(this.GetType(), sStreamName, cbImageSize);
		}

		/// <summary>
		/// Initialize maintenance toolbar
		/// </summary>
		protected void InitializeCommandsToolBar()
		{
			m_tbCommands.ImageList = m_ilToolbarIcons;
			// ---
			m_tbbtnNewRootItem.ImageIndex  = 3;
			m_tbbtnRemoveItem.ImageIndex   = 4;
			m_tbbtnMoveItemUp.ImageIndex   = 5;
			m_tbbtnMoveItemDown.ImageIndex = 6;
		}
		#region Item Look Controls
		private void InitItemLookControls()
		{
			m_lbItems.DisplayMember = ToolBarDesignerEditorForm.c_sItemLookPropertyName_ID;
			RebuildListBoxItems();
			// --- Automatically select the only first item and thus making the grid initialization complete.
			if (ToolBarItems.Count > 0)
			{
				// Selecting the first item fills the property grid through SelectedIndexChanged.
				m_lbItems.SelectedIndex = 0;
			}
		}
		/// <summary>
		/// Rebuilds all items of the items-listbox
		/// </summary>
		private void RebuildListBoxItems()
		{
			// The index is saved first because Clear drops the selection. Wrappers are then
			// recreated so the list shows fresh Text values.
			int     nSelectedIndex  = m_lbItems.SelectedIndex;
			m_lbItems.Items.Clear();
			foreach (IObjectWithID tbiItem in ToolBarItems)
			{
				ListBoxItem lbItem          = new ListBoxItem(tbiItem as ToolBarItem);
				m_lbItems.Items.Add(lbItem);
			}
			m_lbItems.SelectedIndex = nSelectedIndex;
		}

		private void UpdateItemSelection()
		{
			int nSelectedIndex = m_lbItems.SelectedIndex;
			// A negative index means nothing is selected, so the grid is cleared with null.
			// Otherwise the grid edits the wrapped ToolBarItem, not the wrapper.
			object selectedObject = nSelectedIndex >= 0 ? (m_lbItems.Items[nSelectedIndex] as ListBoxItem).Item : null;
			m_pgLookProperties.SelectedObject = selectedObject;
		}

		#endregion
		/// <summary>
		/// Retrieve the currently selected item
		/// </summary>
		/// <returns>An instance of the ListBoxItem class</returns>
		private ListBoxItem GetSelectedItem()
		{
			// Returns null when nothing is selected.
			ListBoxItem lbItem = m_lbItems.SelectedItem as ListBoxItem;
			return lbItem;
		}

		/// <summary>
		/// Assigns tooltips to the command toolbar buttons
		/// </summary>
		protected void CreateTreeNodeActionButtonsToolTip()
		{
			ToolBarButton[]                 atbbButtons    = new ToolBarButton[]  {
																					  m_tbbtnNewRootItem,
																					  m_tbbtnRemoveItem,
																					  m_tbbtnMoveItemDown,
																					  m_tbbtnMoveItemUp
																				  };
			// Runs ETreeNodeAction.Max times, which is four, once per entry in both arrays.
			for (int nButtonInex = 0;
				 nButtonInex < ( int ) ETreeNodeAction.Max;
				 nButtonInex++)
			{
				ToolBarButton                   tbbButton  = atbbButtons[nButtonInex];
				string                          sTooltip   = ToolBarDesignerEditorForm.c_asToolTipTexts[nButtonInex];
				//---
				tbbButton.ToolTipText = sTooltip;
			}
		}

		/// <summary>
		/// PropertyGridValueChanged event handler passing a request to rebuild all items in the items
		/// listbox to reflect any possible value change
		/// </summary>
		/// <param name="s">The event source as an instance of the property grid</param>
		/// <param name="e">EventArgs</param>
		protected void OnPropertyGridValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			// Any grid edit, such as setting a TemplateID, can change an item's label, so the
			// whole list is rebuilt.
			RebuildListBoxItems();
		}
		#endregion
		#endregion
	}
}

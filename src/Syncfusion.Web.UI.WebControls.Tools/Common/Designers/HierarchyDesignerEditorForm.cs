/*
 * Runs a Windows Forms dialog, used at design time, that edits the item tree of a web control. It
 * shows a tree view of the items, a property grid for the selected item, an optional second tab
 * for an object the host names, and a button for each edit. The form never changes items itself:
 * every button packs the host control and the relevant items into a data object and calls the
 * matching delegate. It then rebuilds the whole tree through the load-items delegate and reselects
 * an item by reference. The delegates and AddControlObjectTab must be set before the form is first
 * shown, because loading reads them once and each button is enabled only while its delegate is
 * set.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Web.UI.WebControls.Tools.Common.Designers
{
	using TreeView = System.Windows.Forms.TreeView;
	using TreeNode = System.Windows.Forms.TreeNode;
	using TabControl = System.Windows.Forms.TabControl;

	/// <summary>
	/// The design-time editor of a hierarchy control's items: a tree of the items, a property grid
	/// of the selected item (and, on a second tab, of the control object), and buttons to add,
	/// remove, move and outdent items and to edit the item looks. The form changes no items
	/// itself: each action is handed to the control's editor through the Process* delegates,
	/// with the data the editor needs, and the tree is then reloaded from the items.
	/// </summary>
	public class HierarchyDesignerEditorForm : Form
	{
		#region Delegates and their data

		/// <summary>
		/// Each handler gets a new data object carrying the host control. It reads the input fields
		/// and may fill the output fields, which the form reads back after the call returns.
		/// </summary>
		public delegate void FNProcessInit(InitData data);
		public delegate void FNProcessAddItem(AddItemData data);
		public delegate void FNProcessRemoveItem(RemoveItemData data);
		public delegate void FNProcessInsertItem(InsertItemData data);
		public delegate void FNProcessSwapItems(SwapItemsData data);
		public delegate void FNProcessLoadItems(LoadItemsData data);
		public delegate void FNProcessItemLookEditor(ItemLookEditorData data);

		/// <summary>
		/// The control being edited, given to every handler.
		/// </summary>
		public class HostData
		{
			private System.Web.UI.Control m_ctrlHost;

			internal HostData(System.Web.UI.Control ctrlHost)
			{
				m_ctrlHost = ctrlHost;
			}

			public System.Web.UI.Control Host
			{
				get { return m_ctrlHost; }
			}
		}

		/// <summary>
		/// Filled by the editor: the object shown on the control tab, the tab's text and the
		/// dialog's caption.
		/// </summary>
		public class InitData : HostData
		{
			internal InitData(System.Web.UI.Control ctrlHost) : base(ctrlHost) {}

			public object SelectedObject;
			public string TabText;
			public string DialogCaptionText;
		}

		/// <summary>
		/// IsRoot tells a root item from a sub item of SelectedItem; the editor sets NewItem.
		/// </summary>
		public class AddItemData : HostData
		{
			internal AddItemData(System.Web.UI.Control ctrlHost) : base(ctrlHost) {}

			public bool IsRoot;
			public IHierarchyNode SelectedItem;
			public object NewItem;
		}

		/// <summary>
		/// SelectedItem is removed from ParentItem (null for a root item).
		/// </summary>
		public class RemoveItemData : HostData
		{
			internal RemoveItemData(System.Web.UI.Control ctrlHost) : base(ctrlHost) {}

			public IHierarchyNode SelectedItem;
			public IHierarchyNode ParentItem;
		}

		/// <summary>
		/// SelectedItem moves one level up: out of OldParentItem into NewParentItem (null for the
		/// roots), right after OldParentItem; the editor sets NewIndex.
		/// </summary>
		public class InsertItemData : HostData
		{
			internal InsertItemData(System.Web.UI.Control ctrlHost) : base(ctrlHost) {}

			public IHierarchyNode SelectedItem;
			public IHierarchyNode OldParentItem;
			public IHierarchyNode NewParentItem;
			public int NewIndex = -1;
		}

		/// <summary>
		/// SelectedItem and its sibling SwapWithItem change places.
		/// </summary>
		public class SwapItemsData : HostData
		{
			internal SwapItemsData(System.Web.UI.Control ctrlHost) : base(ctrlHost) {}

			public IHierarchyNode SelectedItem;
			public IHierarchyNode SwapWithItem;
		}

		/// <summary>
		/// The editor sets Items to the root items of the control.
		/// </summary>
		public class LoadItemsData : HostData
		{
			internal LoadItemsData(System.Web.UI.Control ctrlHost) : base(ctrlHost) {}

			public IList Items;
		}

		/// <summary>
		/// The editor makes the item looks editor (EditorForm) on create, takes its looks on OK
		/// and cleans up on close.
		/// </summary>
		public class ItemLookEditorData : HostData
		{
			internal ItemLookEditorData(System.Web.UI.Control ctrlHost) : base(ctrlHost) {}

			public Form EditorForm;
		}

		#endregion

		#region Fields

		private readonly System.Web.UI.Control m_ctrlHost;
		/// <summary>
		/// Read only while the form loads, so changing it after the form is shown has no effect.
		/// </summary>
		private bool m_bAddControlObjectTab;
		/// <summary>
		/// Makes the init and the first tree load in OnLoad run once per form instance, so the
		/// control tab is never added twice.
		/// </summary>
		private bool m_bInitialized;

		private FNProcessInit m_fnInit;
		/// <summary>
		/// Root adds and child adds use separate handlers of the same type; AddItemData.IsRoot also
		/// tells the two cases apart.
		/// </summary>
		private FNProcessAddItem m_fnAddRootItem;
		private FNProcessAddItem m_fnAddSubItem;
		private FNProcessRemoveItem m_fnRemoveItem;
		private FNProcessInsertItem m_fnInsertItem;
		private FNProcessSwapItems m_fnSwapItems;
		private FNProcessLoadItems m_fnLoadItems;
		/// <summary>
		/// The three item-looks handlers form one sequence per click: create fills EditorForm, OK
		/// runs only if that dialog returns OK, and close always runs last.
		/// </summary>
		private FNProcessItemLookEditor m_fnItemLooksCreate;
		private FNProcessItemLookEditor m_fnItemLooksOK;
		private FNProcessItemLookEditor m_fnItemLooksClose;

		/// <summary>
		/// Each tree node's Tag holds the item it shows. All actions read items from Tags, never
		/// from node text.
		/// </summary>
		private readonly TreeView m_tvItems = new TreeView();
		private readonly TabControl m_tcProperties = new TabControl();
		private readonly TabPage m_tpItem = new TabPage("Item");
		private readonly PropertyGrid m_pgItem = new PropertyGrid();
		private readonly Button m_btnAddRoot = new Button();
		private readonly Button m_btnAddSub = new Button();
		private readonly Button m_btnRemove = new Button();
		private readonly Button m_btnMoveUp = new Button();
		private readonly Button m_btnMoveDown = new Button();
		private readonly Button m_btnOutdent = new Button();
		private readonly Button m_btnItemLooks = new Button();
		private readonly Button m_btnOK = new Button();
		private readonly Button m_btnCancel = new Button();

		#endregion

		/// <summary>
		/// Only builds the controls. No delegate is called until the form loads, so the delegates
		/// can be assigned after construction.
		/// </summary>
		public HierarchyDesignerEditorForm(System.Web.UI.Control ctrlHost)
		{
			m_ctrlHost = ctrlHost;
			BuildLayout();
		}

		#region Properties

		/// <summary>
		/// Adds a tab with the control object the init handler names.
		/// </summary>
		public bool AddControlObjectTab
		{
			get { return m_bAddControlObjectTab; }
			set { m_bAddControlObjectTab = value; }
		}

		public FNProcessInit ProcessInit { get { return m_fnInit; } set { m_fnInit = value; } }
		public FNProcessAddItem ProcessAddRootItem { get { return m_fnAddRootItem; } set { m_fnAddRootItem = value; } }
		public FNProcessAddItem ProcessAddSubItem { get { return m_fnAddSubItem; } set { m_fnAddSubItem = value; } }
		public FNProcessRemoveItem ProcessRemoveItem { get { return m_fnRemoveItem; } set { m_fnRemoveItem = value; } }
		public FNProcessInsertItem ProcessInsertItem { get { return m_fnInsertItem; } set { m_fnInsertItem = value; } }
		public FNProcessSwapItems ProcessSwapItems { get { return m_fnSwapItems; } set { m_fnSwapItems = value; } }
		public FNProcessLoadItems ProcessLoadItems { get { return m_fnLoadItems; } set { m_fnLoadItems = value; } }
		public FNProcessItemLookEditor ProcessItemLooksEditorCreate { get { return m_fnItemLooksCreate; } set { m_fnItemLooksCreate = value; } }
		public FNProcessItemLookEditor ProcessItemLooksEditorOK { get { return m_fnItemLooksOK; } set { m_fnItemLooksOK = value; } }
		public FNProcessItemLookEditor ProcessItemLooksEditorClose { get { return m_fnItemLooksClose; } set { m_fnItemLooksClose = value; } }

		#endregion

		#region Layout

		private void BuildLayout()
		{
			Text = "Hierarchy Designer";
			// Fixed pixel layout in a 640 by 440 client area: the tree spans x 8 to 238, the
			// button column x 246 to 324, and the tabs x 330 to 632, with OK and Cancel below at y
			// 404.
			ClientSize = new Size(640, 440);
			FormBorderStyle = FormBorderStyle.Sizable;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;

			// Keeps the selected node highlighted while the focus is in the property grid or on a
			// button.
			m_tvItems.HideSelection = false;
			m_tvItems.SetBounds(8, 8, 230, 380);
			// The tree stretches only vertically and the tabs in both directions, so widening the
			// form gives all the extra width to the property grids. The action buttons keep
			// default anchoring and stay in place.
			m_tvItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			m_tvItems.AfterSelect += new TreeViewEventHandler(OnItemSelected);

			m_tcProperties.SetBounds(330, 8, 302, 380);
			m_tcProperties.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_pgItem.Dock = DockStyle.Fill;
			// Renames the selected node when an edit in the grid changes the item's Text or ID.
			m_pgItem.PropertyValueChanged += new PropertyValueChangedEventHandler(OnItemPropertyChanged);
			m_tpItem.Controls.Add(m_pgItem);
			m_tcProperties.TabPages.Add(m_tpItem);

			SetupButton(m_btnAddRoot, "Add Root", 8, new EventHandler(OnAddRoot));
			SetupButton(m_btnAddSub, "Add Child", 40, new EventHandler(OnAddSub));
			SetupButton(m_btnRemove, "Remove", 72, new EventHandler(OnRemove));
			SetupButton(m_btnMoveUp, "Move Up", 104, new EventHandler(OnMoveUp));
			SetupButton(m_btnMoveDown, "Move Down", 136, new EventHandler(OnMoveDown));
			SetupButton(m_btnOutdent, "Move Left", 168, new EventHandler(OnOutdent));
			SetupButton(m_btnItemLooks, "Item Looks...", 216, new EventHandler(OnItemLooks));

			m_btnOK.Text = "OK";
			// Setting DialogResult on these buttons makes a click close the modal dialog with that
			// result, without a click handler. AcceptButton and CancelButton bind Enter and Escape
			// to them.
			m_btnOK.DialogResult = DialogResult.OK;
			m_btnOK.SetBounds(470, 404, 75, 26);
			m_btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			m_btnCancel.Text = "Cancel";
			m_btnCancel.DialogResult = DialogResult.Cancel;
			m_btnCancel.SetBounds(557, 404, 75, 26);
			m_btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			AcceptButton = m_btnOK;
			CancelButton = m_btnCancel;

			Controls.Add(m_tvItems);
			Controls.Add(m_tcProperties);
			Controls.Add(m_btnOK);
			Controls.Add(m_btnCancel);
		}

		private void SetupButton(Button btn, string sText, int nTop, EventHandler handler)
		{
			btn.Text = sText;
			btn.SetBounds(246, nTop, 78, 26);
			btn.Click += handler;
			Controls.Add(btn);
		}

		#endregion

		#region Loading

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (!m_bInitialized)
			{
				m_bInitialized = true;
				InitFromHost();
				// Init runs before the first tree load, so the caption, the extra tab and the Item
				// Looks button state are settled before any items appear.
				LoadTree(null);
			}
		}

		private void InitFromHost()
		{
			// With no init handler, the caption, the tabs and the Item Looks button keep their
			// built defaults. OnItemLooks checks its own delegate, so that button does nothing
			// without a create handler.
			if (null == m_fnInit)
			{
				return;
			}
			InitData data = new InitData(m_ctrlHost);
			m_fnInit(data);
			if (!string.IsNullOrEmpty(data.DialogCaptionText))
			{
				Text = data.DialogCaptionText;
			}
			// The extra tab needs both the flag and an object from the init handler. Its grid
			// edits that object directly and is never refreshed by the item actions.
			if (m_bAddControlObjectTab && null != data.SelectedObject)
			{
				// An empty or missing TabText falls back to "Control".
				TabPage tpControl = new TabPage(string.IsNullOrEmpty(data.TabText) ? "Control" : data.TabText);
				PropertyGrid pgControl = new PropertyGrid();
				pgControl.Dock = DockStyle.Fill;
				pgControl.SelectedObject = data.SelectedObject;
				tpControl.Controls.Add(pgControl);
				m_tcProperties.TabPages.Add(tpControl);
			}
			m_btnItemLooks.Enabled = (null != m_fnItemLooksCreate);
		}

		/// <summary>
		/// Rebuilds the tree from the items and selects oSelect (when it is still there).
		/// </summary>
		private void LoadTree(object oSelect)
		{
			// BeginUpdate and EndUpdate stop the tree from redrawing while all nodes are rebuilt.
			// Nodes from the last load are discarded, so no TreeNode survives a reload and only
			// items (Tags) can identify a selection.
			m_tvItems.BeginUpdate();
			m_tvItems.Nodes.Clear();
			// With no load handler, or one that leaves Items null, the tree stays empty.
			if (null != m_fnLoadItems)
			{
				LoadItemsData data = new LoadItemsData(m_ctrlHost);
				m_fnLoadItems(data);
				if (null != data.Items)
				{
					AddTreeNodes(m_tvItems.Nodes, data.Items);
				}
			}
			m_tvItems.ExpandAll();
			m_tvItems.EndUpdate();

			// oSelect is matched by reference. When it is null or no longer in the tree, nothing
			// is selected. UpdateSelection is then called directly, so the grid and buttons match
			// the rebuilt tree either way.
			TreeNode tnSelect = FindTreeNode(m_tvItems.Nodes, oSelect);
			m_tvItems.SelectedNode = tnSelect;
			UpdateSelection();
		}

		/// <summary>
		/// Depth-first: each item becomes a node tagged with that item, followed by its sub nodes.
		/// An item that is not an IHierarchyNode, or that reports no sub nodes, gets a leaf node.
		/// </summary>
		private static void AddTreeNodes(TreeNodeCollection tncNodes, IList items)
		{
			foreach (object oItem in items)
			{
				TreeNode tn = new TreeNode(GetItemText(oItem));
				tn.Tag = oItem;
				tncNodes.Add(tn);
				IHierarchyNode iNode = oItem as IHierarchyNode;
				if (null != iNode && iNode.HasSubNodes && null != iNode.SubNodes)
				{
					AddTreeNodes(tn.Nodes, iNode.SubNodes);
				}
			}
		}

		/// <summary>
		/// Pre-order search by reference identity, so an item that merely equals another is not
		/// matched. A null item finds nothing.
		/// </summary>
		private static TreeNode FindTreeNode(TreeNodeCollection tncNodes, object oItem)
		{
			if (null == oItem)
			{
				return null;
			}
			foreach (TreeNode tn in tncNodes)
			{
				if (ReferenceEquals(tn.Tag, oItem))
				{
					return tn;
				}
				TreeNode tnFound = FindTreeNode(tn.Nodes, oItem);
				if (null != tnFound)
				{
					return tnFound;
				}
			}
			return null;
		}

		/// <summary>
		/// An item's Text property, or its ID, or its type name.
		/// </summary>
		private static string GetItemText(object oItem)
		{
			// Uses TypeDescriptor, so names are found through the component model, not only among
			// declared properties. For example, an item with Text "" and ID "Item1" shows "Item1";
			// an item with neither set shows its type name.
			PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(oItem);
			foreach (string sName in new string[] { "Text", "ID" })
			{
				PropertyDescriptor pd = pdc[sName];
				if (null != pd)
				{
					object oValue = pd.GetValue(oItem);
					if (null != oValue && oValue.ToString().Length > 0)
					{
						return oValue.ToString();
					}
				}
			}
			return oItem.GetType().Name;
		}

		#endregion

		#region Selection

		private IHierarchyNode SelectedItem
		{
			get
			{
				TreeNode tn = m_tvItems.SelectedNode;
				// Null when nothing is selected or when the node's item is not an IHierarchyNode.
				return (null == tn) ? null : tn.Tag as IHierarchyNode;
			}
		}

		private static IHierarchyNode ParentItemOf(TreeNode tn)
		{
			// Null for a root node, which has no parent, and for a parent whose item is not an
			// IHierarchyNode.
			return (null == tn || null == tn.Parent) ? null : tn.Parent.Tag as IHierarchyNode;
		}

		private void OnItemSelected(object sender, TreeViewEventArgs e)
		{
			UpdateSelection();
		}

		private void UpdateSelection()
		{
			TreeNode tn = m_tvItems.SelectedNode;
			m_pgItem.SelectedObject = (null == tn) ? null : tn.Tag;
			bool bSelected = (null != tn);
			// Each button needs its handler. All but Add Root also need a selection; Move Up also
			// needs a previous sibling, Move Down a next one, and Move Left a parent. The && stops
			// at bSelected, so tn is never read when it is null.
			m_btnAddSub.Enabled = bSelected && null != m_fnAddSubItem;
			m_btnAddRoot.Enabled = null != m_fnAddRootItem;
			m_btnRemove.Enabled = bSelected && null != m_fnRemoveItem;
			m_btnMoveUp.Enabled = bSelected && null != tn.PrevNode && null != m_fnSwapItems;
			m_btnMoveDown.Enabled = bSelected && null != tn.NextNode && null != m_fnSwapItems;
			m_btnOutdent.Enabled = bSelected && null != tn.Parent && null != m_fnInsertItem;
		}

		private void OnItemPropertyChanged(object sender, PropertyValueChangedEventArgs e)
		{
			TreeNode tn = m_tvItems.SelectedNode;
			if (null != tn)
			{
				// Only the selected node is relabelled, since the grid always shows that node's
				// item.
				tn.Text = GetItemText(tn.Tag);
			}
		}

		#endregion

		#region Actions

		private void OnAddRoot(object sender, EventArgs e)
		{
			AddItem(true);
		}

		private void OnAddSub(object sender, EventArgs e)
		{
			AddItem(false);
		}

		private void AddItem(bool bRoot)
		{
			FNProcessAddItem fn = bRoot ? m_fnAddRootItem : m_fnAddSubItem;
			// A child add needs a selected item to add under. Without its handler, either button
			// does nothing.
			if (null == fn || (!bRoot && null == SelectedItem))
			{
				return;
			}
			AddItemData data = new AddItemData(m_ctrlHost);
			data.IsRoot = bRoot;
			data.SelectedItem = SelectedItem;
			fn(data);
			// Selects the new item after the reload. If the handler leaves NewItem null or the
			// item is not listed, nothing is selected.
			LoadTree(data.NewItem);
		}

		private void OnRemove(object sender, EventArgs e)
		{
			TreeNode tn = m_tvItems.SelectedNode;
			if (null == tn || null == m_fnRemoveItem)
			{
				return;
			}
			RemoveItemData data = new RemoveItemData(m_ctrlHost);
			data.SelectedItem = tn.Tag as IHierarchyNode;
			data.ParentItem = ParentItemOf(tn);
			// After removing, the neighbour (or the parent) is selected.
			TreeNode tnNext = (null != tn.NextNode) ? tn.NextNode : ((null != tn.PrevNode) ? tn.PrevNode : tn.Parent);
			// tnNext is taken before the handler runs, because the reload replaces every node and
			// only its Tag is used afterwards. Removing an only child selects its parent; removing
			// the only root selects nothing.
			m_fnRemoveItem(data);
			LoadTree(null == tnNext ? null : tnNext.Tag);
		}

		private void OnMoveUp(object sender, EventArgs e)
		{
			TreeNode tn = m_tvItems.SelectedNode;
			if (null != tn)
			{
				SwapWith(tn, tn.PrevNode);
			}
		}

		private void OnMoveDown(object sender, EventArgs e)
		{
			TreeNode tn = m_tvItems.SelectedNode;
			if (null != tn)
			{
				SwapWith(tn, tn.NextNode);
			}
		}

		private void SwapWith(TreeNode tn, TreeNode tnOther)
		{
			if (null == tnOther || null == m_fnSwapItems)
			{
				return;
			}
			SwapItemsData data = new SwapItemsData(m_ctrlHost);
			data.SelectedItem = tn.Tag as IHierarchyNode;
			data.SwapWithItem = tnOther.Tag as IHierarchyNode;
			m_fnSwapItems(data);
			// Reselects the moved item by its Tag, so the selection follows it to its new place.
			// At the first or last sibling, tnOther is null and nothing happens.
			LoadTree(tn.Tag);
		}

		private void OnOutdent(object sender, EventArgs e)
		{
			TreeNode tn = m_tvItems.SelectedNode;
			if (null == tn || null == tn.Parent || null == m_fnInsertItem)
			{
				return;
			}
			InsertItemData data = new InsertItemData(m_ctrlHost);
			data.SelectedItem = tn.Tag as IHierarchyNode;
			data.OldParentItem = ParentItemOf(tn);
			// NewParentItem is the grandparent, which is null when the parent is a root. For A > B
			// > C with C selected, C leaves B and goes into A; with B selected, B leaves A and
			// becomes a root.
			data.NewParentItem = ParentItemOf(tn.Parent);
			m_fnInsertItem(data);
			LoadTree(tn.Tag);
		}

		private void OnItemLooks(object sender, EventArgs e)
		{
			if (null == m_fnItemLooksCreate)
			{
				return;
			}
			ItemLookEditorData data = new ItemLookEditorData(m_ctrlHost);
			m_fnItemLooksCreate(data);
			// The try starts after the create handler. From then on, the close handler and
			// disposal run on OK, on Cancel, or when the dialog or the OK handler throws.
			try
			{
				// If the create handler leaves EditorForm null, nothing is shown, but the close
				// handler still runs.
				if (null != data.EditorForm && DialogResult.OK == data.EditorForm.ShowDialog(this))
				{
					if (null != m_fnItemLooksOK)
					{
						m_fnItemLooksOK(data);
					}
					// The looks may be shown in the item's properties.
					m_pgItem.Refresh();
				}
			}
			finally
			{
				if (null != m_fnItemLooksClose)
				{
					m_fnItemLooksClose(data);
				}
				if (null != data.EditorForm)
				{
					// A form shown with ShowDialog is hidden, not disposed, when it closes, so it
					// is disposed here.
					data.EditorForm.Dispose();
				}
			}
		}

		#endregion
	}
}

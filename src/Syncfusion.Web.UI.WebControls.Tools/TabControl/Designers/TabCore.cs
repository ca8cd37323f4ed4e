/*
 * Provides design-time support for a tab strip control. TabCore is a menu core that builds a tab
 * item tree and a tab look collection, and stores Unit fields as strings when serialized.
 * TabRendererFactory builds a renderer by reflection from a tab type. The designer shows
 * placeholder HTML when there are no items and offers one verb that hands the component to
 * TabStripEditor. The editor opens a hierarchy editor form on a clone of the strip, routes add,
 * remove, insert, swap, load and look edits to the clone's item containers through callbacks, and
 * attaches the clone's core to the original only when the dialog returns OK.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Web.UI;
using System.Windows.Forms;
using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus;
using Syncfusion.Web.UI.WebControls.Tools.TabControl.Styles;
using Syncfusion.Web.UI.WebControls.Tools.TabControl.Utils;

namespace Syncfusion.Web.UI.WebControls.Tools.TabControl.Designers
{
	//***************************************************************************

	[Serializable()]
	internal class TabCore : MenuCore
	{
		//=====================================================

		public TabCore()
		{
		}

		//=====================================================

		protected TabCore(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// The base constructor restores the base fields first; this call then restores the
			// fields declared on TabCore. The two delegates let a Unit field that was saved as a
			// string be read as a string and rebuilt as a Unit.
			SerializeHelper.DeserializeFieldsForType(this, typeof(TabCore), info, context,
									new SerializeHelper.GetDeserializedTypeDelegate(SerializationHelperGetDeserializedType),
									new SerializeHelper.ConvertDeserializedObjectDelegate(SerializationHelperConvertDeserializedObjectDelegate));
		}

		//=====================================================

		protected TabItemsTree TabTree
		{
			get
			{
				// The cast relies on CreateTreeInstance below, which returns a TabItemsTree for
				// every tree; any other tree type would throw InvalidCastException here.
				return (TabItemsTree)(ItemTree);
			}
		}

		//=====================================================

		public TabStripType TabType
		{
			get
			{
				return TabTree.TabType;
			}
		}

		//=====================================================

		protected override MenuItemTree CreateTreeInstance(MenuNode mnRoot)
		{
			// The root node argument is not used; each core gets a fresh TabItemsTree.
			return new TabItemsTree();
		}

		//=====================================================

		protected override ItemLookCollection CreateItemLookCollection()
		{
			// Supplies the tab-specific look collection that GetService hands out for
			// IItemLookCollection.
			return new TabItemLookCollection();
		}

		//=====================================================

		public override object GetService(Type typeService)
		{
			object oSvc = null;

			// Two service types are answered here and all others go to the base. The editor's look
			// callbacks reach the look collection through this lookup.
			if (typeof(IItemLookCollection) == typeService)
			{
				oSvc = ItemLookCollection;
			}
			else if (typeof(IIndexingProvider) == typeService)
			{
				// The tab tree itself acts as the indexing provider.
				oSvc = TabTree;
			}
			else
			{
				oSvc = base.GetService(typeService); 
			}

			return oSvc;
		}

		//=====================================================

		private static Type SerializationHelperGetDeserializedType(Type typeNonSerializable)
		{
			Type typeDeserialized;

			typeDeserialized = typeNonSerializable; 

			// Unit values are stored as strings, so the type to read back is string; every other
			// type is read as it stands.
			if (typeof(System.Web.UI.WebControls.Unit) == typeDeserialized)
			{
				typeDeserialized = typeof(string);
			}

			return typeDeserialized;
		}

		//=====================================================

		private static object SerializationHelperConvertDeserializedObjectDelegate(System.Type typeNonSerializable, object oNonSerializable)
		{
			object oDeserialized;

			oDeserialized = oNonSerializable; 

			// Turns the stored string back into a Unit. For example, "10px" becomes a 10-pixel
			// Unit. The cast throws if the stored value is not a string.
			if (typeof(System.Web.UI.WebControls.Unit) == typeNonSerializable)
			{
				string sVal = (string) (oDeserialized);
				System.Web.UI.WebControls.Unit unit = new System.Web.UI.WebControls.Unit(sVal);

				oDeserialized = unit;
			}

			return oDeserialized;
		}

		//=====================================================

		private static bool SerializationHelperConvertToSerializableDelegate(Type typeField, Object oVal, ref Type typeNew, ref Object oNewVal)
		{
			bool bChanged = false;

			// Returns true only for Unit fields, and then fills typeNew and oNewVal. For other
			// types both ref arguments are left unchanged.
			if (typeof(System.Web.UI.WebControls.Unit) == typeField)
			{
				// if it's a Unit-type, then we just save it as a string

				typeNew = typeof(string);

				System.Web.UI.WebControls.Unit unit = (System.Web.UI.WebControls.Unit) (oVal);
				// ToString gives text such as "10px", which the Unit(string) constructor in the
				// method above parses back.
				string sVal = unit.ToString();
				oNewVal = sVal;
				bChanged = true;
			}

			return bChanged;
		}
	}

	//***************************************************************************

	public class TabRendererFactory
	{
		//=====================================================

		static readonly Type[] c_atPredefinedTabRenderers =
		{
			typeof(TabStripRenderer)
		};

		//=====================================================

		private static System.Collections.Hashtable tabRendererInstanceCache = new System.Collections.Hashtable();

		//=====================================================

		internal static RendererBase GetPredefinedRenderer
			(
			TabStripType tabType,
			RendererBase.ConstructorParams cpParams
			)
		{
			// The tab type's integer value indexes the renderer table. The table holds one entry,
			// so only a value of 0 maps to a renderer; any other value throws
			// IndexOutOfRangeException.
			Type typeRenderer = c_atPredefinedTabRenderers[(int)(tabType)];
			Type[] tyParamTypes = cpParams.ParamTypes;
			object[] oParamVals = cpParams.ParamVals;

			// GetConstructor returns null when no public constructor matches the parameter types,
			// and the Invoke below then throws NullReferenceException. The parameter types and
			// values must line up one for one.
			System.Reflection.ConstructorInfo ci = typeRenderer.GetConstructor(tyParamTypes);

			RendererBase rendererNew = (RendererBase)(ci.Invoke(oParamVals));

			return rendererNew;
		}
	}

	//***************************************************************************

	public class TabStripDesigner : System.Web.UI.Design.ControlDesigner
	{
		#region Constants

		/// <summary>
		/// The placeholder text names the verb that this designer adds.
		/// </summary>
		private const string emptyDesignTimeHtmlMessage
			= "Right-click and select Build Tab for a quick start.";

		private const string buildTab
			= "Build Tabs...";

		#endregion
	
		#region Private_Vars

		private DesignerVerbCollection tabVerbs;
	
		#endregion	

		#region ctors

		public TabStripDesigner()
		{
			// The only verb. Choosing it runs OnBuildTab.
			DesignerVerb[] verbs = new DesignerVerb[]
							{
								new DesignerVerb(buildTab, new EventHandler(OnBuildTab))
							};

			tabVerbs = new DesignerVerbCollection(verbs);
		}

		#endregion	

		#region overrides

		public override DesignerVerbCollection Verbs 
		{
			get
			{
				return tabVerbs;
			}
		}

		//=====================================================

		public override string GetDesignTimeHtml() 
		{
			string sTmp = string.Empty;

			// A component that is not a TabStrip yields an empty string.
			if (Component is TabStrip)
			{
				TabStrip menu = Component as TabStrip;

				// With no items, the placeholder replaces the control's rendered HTML.
				if (menu.Items.Count > 0)
				{
					sTmp = base.GetDesignTimeHtml();
				}
				else
				{
					sTmp = GetEmptyDesignTimeHtml();
				}
			}

			return sTmp;
		}

		//=====================================================

		protected override string GetEmptyDesignTimeHtml()
		{
			return CreatePlaceHolderDesignTimeHtml(emptyDesignTimeHtmlMessage);
		}

		#endregion	

		#region event handlers

		private void OnBuildTab(object sender, EventArgs e)
		{
			// A new editor is created on each use of the verb.
			TabStripEditor editorTab = new TabStripEditor();
			editorTab.EditComponent(Component);
		}

		#endregion
	}

	//***************************************************************************

	public class TabStripEditor : Syncfusion.Web.UI.WebControls.Tools.Common.Designers.WebFormsComponentEditor
	{
		//=====================================================

		private const string transNameforTab = "BuildTab";

		private const string	c_sRootItemDefaultName = "New Root";
		private const string	c_sSubItemDefaultName = "New Item";

		//=====================================================

		protected override string TransactionName
		{
			get { return transNameforTab; }
		}

		//=====================================================

		[
		Syncfusion.Documentation.DocumentationExcludeAttribute
		]
		protected override bool ShowDesignerEditorForm(System.Web.UI.Control ctrlControl)
		{
			// Edits go to a clone, so cancelling the dialog leaves the original strip unchanged.
			// If the control is not a TabStrip, the as-cast gives null and Clone throws.
			TabStrip tabOrigTabStrip = ctrlControl as TabStrip;
			TabStrip tabNewTabStrip = tabOrigTabStrip.Clone();


			Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm editorFormHierByTabs = new Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm(tabNewTabStrip);

			editorFormHierByTabs.AddControlObjectTab = true;

			editorFormHierByTabs.ProcessInit
				= new Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.FNProcessInit(ProcessInit);
			// One handler serves both root and sub item adds; AddItemData.IsRoot tells them apart.
			editorFormHierByTabs.ProcessAddRootItem
				= new Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.FNProcessAddItem(ProcessAddItem);
			editorFormHierByTabs.ProcessAddSubItem
				= new Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.FNProcessAddItem(ProcessAddItem);
			editorFormHierByTabs.ProcessRemoveItem
				= new Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.FNProcessRemoveItem(ProcessRemoveItem);
			editorFormHierByTabs.ProcessInsertItem
				= new Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.FNProcessInsertItem(ProcessInsertItem);
			editorFormHierByTabs.ProcessSwapItems
				= new Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.FNProcessSwapItems(ProcessSwapItems);
			editorFormHierByTabs.ProcessLoadItems
				= new Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.FNProcessLoadItems(ProcessLoadItems);
			editorFormHierByTabs.ProcessItemLooksEditorCreate
				= new Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.FNProcessItemLookEditor(ProcessItemLooksEditorCreate);
			editorFormHierByTabs.ProcessItemLooksEditorOK
				= new Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.FNProcessItemLookEditor(ProcessItemLooksEditorOK);
			editorFormHierByTabs.ProcessItemLooksEditorClose
				= new Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.FNProcessItemLookEditor(ProcessItemLooksEditorClose);

			bool bEditOK = false;

			// Only on OK does the original take over the clone's core, and the return value tells
			// the caller whether anything changed.
			if (DialogResult.OK == editorFormHierByTabs.ShowDialog())
			{
				tabOrigTabStrip.AttachCore(tabNewTabStrip);
				bEditOK = true;
			}

			return bEditOK;
		}

		//=====================================================

		private void ProcessInit(Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.InitData data)
		{
			TabStrip tabStrip = (TabStrip)(data.Host);

			data.SelectedObject = tabStrip;

			// Labels the tab of the editor form that shows the strip's own properties.
			data.TabText = "TabStrip";
		}

		//=====================================================

		private void ProcessAddItem(Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.AddItemData data)
		{
			bool bRoot = data.IsRoot;

			// A root add targets the tree root's container; a sub add targets the selected item's
			// sub panel.
			IMenuItemContainer iContainer = SureGetItemContainerFromNode(data.Host, (bRoot ? null : data.SelectedItem));

			// Every added item is created as a standard tab strip item, whatever the strip's own
			// tab type.
			MenuNode mnuitemNew = AddNewItem(TabStripType.StdTabStrip, bRoot, iContainer);

			data.NewItem = mnuitemNew;
		}

		//=====================================================

		private void ProcessRemoveItem(Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.RemoveItemData data)
		{
			// A null ParentItem resolves to the root container, so top-level items are removed
			// from the tree root.
			IMenuItemContainer iContainer = SureGetItemContainerFromNode(data.Host, data.ParentItem);

			MenuNode mnuitem = (MenuNode)(data.SelectedItem);

			iContainer.RemoveItem(mnuitem);
		}

		//=====================================================

		private void ProcessInsertItem(Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.InsertItemData data)
		{
			IMenuItemContainer iContainer = SureGetItemContainerFromNode(data.Host, data.NewParentItem);

			MenuNode mnuitem = (MenuNode)(data.SelectedItem);

			// The item is placed just after OldParentItem within its new container. For example,
			// if OldParentItem sits at index 2, the item is inserted at 3 and NewIndex reports 3.
			int iIndex = iContainer.IndexOf(data.OldParentItem);

			if (iIndex >= 0)
			{
				int iNewIndex = iIndex + 1;
				iContainer.InsertItem(mnuitem, iNewIndex);
				data.NewIndex = iNewIndex;
			}
			else
			{
				// If OldParentItem is not in this container, IndexOf gives a negative value; the
				// item is then appended and NewIndex is left unset.
				iContainer.AddItem(mnuitem);
			}
		}

		//=====================================================

		private void ProcessSwapItems(Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.SwapItemsData data)
		{
			MenuNode mnuNode = (MenuNode)(data.SelectedItem);
			MenuNode mnuNodeOther = (MenuNode)(data.SwapWithItem);

			// Both nodes are taken to share the parent of the selected node, and that parent must
			// implement IMenuItemContainer or the cast throws.
			IMenuItemContainer iContainer = (IMenuItemContainer)(mnuNode.ParentNode);

			iContainer.SwapItems(mnuNode, mnuNodeOther);
		}

		//=====================================================

		private void ProcessLoadItems(Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.LoadItemsData data)
		{
			TabStrip tabs = (TabStrip)(data.Host);

			MenuNode mnuRoot = tabs.MenuTreeRoot;
			IMenuItemContainer iContainer = mnuRoot as IMenuItemContainer;

			// The form receives the tree root as its item list, so it loads the top-level tabs and
			// their children from there.
			data.Items = iContainer;
		}

		//=====================================================

		private MenuNode AddNewItem(TabStripType tabType, bool bRoot, IMenuItemContainer iContainer)
		{
			// The new item is created against the target container and that container's host.
			MenuNode mnuitemNew = TabBuilder.CreateTabItem(tabType, iContainer, iContainer.Host);

			IPanelItemSetup informer = mnuitemNew as IPanelItemSetup;

			// New items get "New Root" or "New Item" as their text, depending on where they were
			// added.
			informer.SetText(bRoot ? c_sRootItemDefaultName : c_sSubItemDefaultName);

			return mnuitemNew;
		}

		//=====================================================

		private void ProcessItemLooksEditorCreate(Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.ItemLookEditorData data)
		{
			TabStrip tabStrip = (TabStrip)(data.Host);
			IItemHost itemhost = tabStrip.TabCore;

			// The look store comes from the strip's TabCore service lookup. If none is returned,
			// no editor form is set.
			IItemLookCollection iItemLookStore = itemhost.GetService(typeof(IItemLookCollection)) as IItemLookCollection;
			if (null != iItemLookStore)
			{
				// The form is given a TabFactory, and its look collection is set from the strip's
				// store.
				ItemLooksCollectionEditorForm frm = new ItemLooksCollectionEditorForm(new Syncfusion.Web.UI.WebControls.Tools.TabControl.Styles.TabFactory());
				frm.StartPosition = FormStartPosition.CenterParent;
				frm.ItemLooks = iItemLookStore;

				data.EditorForm = frm;
			}
		}

		//=====================================================

		private void ProcessItemLooksEditorOK(Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.ItemLookEditorData data)
		{
			TabStrip tabStrip = (TabStrip)(data.Host);
			IItemHost itemhost = tabStrip.TabCore;

			IItemLookCollection iItemLookStore = itemhost.GetService(typeof(IItemLookCollection)) as IItemLookCollection;
			if (null != iItemLookStore)
			{
				ItemLooksCollectionEditorForm frm = (ItemLooksCollectionEditorForm)(data.EditorForm);
				// On OK, the form's looks are copied into the strip's store. The Create and OK
				// callbacks look up the same store through the same service.
				iItemLookStore.CopyFrom(frm.ItemLooks);
			}
		}

		//=====================================================

		private void ProcessItemLooksEditorClose(Syncfusion.Web.UI.WebControls.Tools.Common.Designers.HierarchyDesignerEditorForm.ItemLookEditorData data)
		{
		}

		//=====================================================

		private IMenuItemContainer SureGetItemContainerFromNode
			(
			System.Web.UI.Control ctrlHost,
			Syncfusion.Web.UI.WebControls.Tools.Common.IHierarchyNode nodeSelected
			)
		{
			IMenuItemContainer iContainer = null;

			// A null node means the root level is wanted.
			if (null == nodeSelected)
			{
				// we are asking for the root node...

				TabStrip tabs = (TabStrip)(ctrlHost);

				MenuNode mnuRoot = tabs.MenuTreeRoot;
				iContainer = mnuRoot as IMenuItemContainer;
			}
			else 
			{
				// asking for an item container from an item...
				MenuNode mnuSelectedItem = (MenuNode)(nodeSelected);

				// The selected node must be a TabStripItem or the cast throws; its SubPanel holds
				// that item's children.
				iContainer = ((TabStripItem)(mnuSelectedItem)).SubPanel;
			}

			return iContainer;
		}
	}
}

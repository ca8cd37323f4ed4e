/*
 * Keeps the menu's tree, its settings, its look factory and the services that nodes and renderers
 * ask for. Settings live in a table keyed by name, and each getter supplies its own default when
 * the key is absent. Once TrackSettings has been called, Set also copies every change into a
 * second table. SaveSettings hands back only those changes, and LoadSettings replays them through
 * Set. Serialization saves the ControlCore part first and then the fields declared here, and the
 * protected constructor reads them back in that same order.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.Serialization;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// The core of the menu: its tree (from the root panel), its looks (it makes them, as the
	/// menu's factory), its settings (set by the menu's properties or read from XML) and the
	/// services the nodes and renderers ask the menu for. A setting changed while the menu
	/// tracks its view state is kept for the next post back.
	/// </summary>
	[Serializable]
	internal class MenuCore : ControlCore, IMenuSetup, IMenuGenericData, IMenuRenderingData, IFactory
	{
		/// <summary>
		/// Holds only settings that were set explicitly. A missing key means the getter's default
		/// applies, so a new core reports every default without storing anything.
		/// </summary>
		private Hashtable m_htSettings = new Hashtable();
		/// <summary>
		/// Stays null until TrackSettings runs, and while it is null Set records nothing here. Once
		/// created it holds only the keys changed after that point, each with its latest value.
		/// </summary>
		[NonSerialized]
		private Hashtable m_htChanged;

		public MenuCore()
		{
		}

		/// <summary>
		/// Mirrors GetObjectData: the base restores its own state first, and then the helper
		/// restores the fields declared on MenuCore.
		/// </summary>
		protected MenuCore(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			SerializeHelper.DeserializeFieldsForType(this, typeof(MenuCore), info, context);
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			SerializeHelper.SerializeFieldsForType(this, typeof(MenuCore), info, context);
		}

		#region Tree

		/// <summary>
		/// Makes the tree of the core with mnRoot (the root panel) at its root.
		/// </summary>
		public void CreateTree(MenuNode mnRoot)
		{
			// Replaces any earlier tree. The new tree is assigned to ItemTree before its root is
			// set.
			MenuItemTree mitTree = new MenuItemTree();
			ItemTree = mitTree;
			mitTree.RootNode = mnRoot;
		}

		public MenuNode TreeRoot
		{
			get
			{
				MenuItemTree mitTree = ItemTree as MenuItemTree;
				// Gives null when there is no tree or when ItemTree is not a MenuItemTree.
				// RootPanel then gives null too, and it also gives null when the root is not a
				// PanelBase.
				return (null == mitTree) ? null : mitTree.RootNode;
			}
		}

		public PanelBase RootPanel
		{
			get { return TreeRoot as PanelBase; }
		}

		internal Menu Menu
		{
			get { return HostControl as Menu; }
		}

		#endregion

		#region Settings

		private object Get(string sKey, object oDefault)
		{
			// A missing key and a stored null both yield the default. For example, SetTarget(null)
			// makes GetTarget return an empty string. Each getter casts the result, so a stored
			// value of another type throws InvalidCastException when it is read.
			object oValue = m_htSettings[sKey];
			return (null == oValue) ? oDefault : oValue;
		}

		private void Set(string sKey, object oValue)
		{
			// The main table is always written, while the changed table is written only once
			// tracking has started. Writing the same key twice keeps only the last value in both
			// tables.
			m_htSettings[sKey] = oValue;
			if (null != m_htChanged)
			{
				m_htChanged[sKey] = oValue;
			}
		}

		/// <summary>
		/// From now on the changed settings are kept (the menu's view state is tracked).
		/// </summary>
		internal void TrackSettings()
		{
			// Calling this again keeps the changes already recorded instead of starting a new
			// table.
			if (null == m_htChanged)
			{
				m_htChanged = new Hashtable();
			}
		}

		internal object SaveSettings()
		{
			// Returns null when nothing changed. Otherwise it returns the live changed table
			// itself rather than a copy.
			return (null == m_htChanged || 0 == m_htChanged.Count) ? null : m_htChanged;
		}

		internal void LoadSettings(object oState)
		{
			// Anything that is not a Hashtable, including null, is ignored. Keys must be strings
			// or the cast throws.
			Hashtable htState = oState as Hashtable;
			if (null != htState)
			{
				foreach (DictionaryEntry deSetting in htState)
				{
					// Going through Set means that, when tracking is already on, the replayed
					// entries count as changes again and come back from the next SaveSettings.
					Set((string)deSetting.Key, deSetting.Value);
				}
			}
		}

		public void SetTarget(string sTarget) { Set("Target", sTarget); }
		public string GetTarget() { return (string)Get("Target", string.Empty); }

		public void SetRightToLeft(Common.RightToLeft eValue) { Set("RightToLeft", eValue); }
		public Common.RightToLeft GetRightToLeft() { return (Common.RightToLeft)Get("RightToLeft", Common.RightToLeft.No); }

		public void SetContextMenu(ContextMenuType eValue) { Set("ContextMenu", eValue); }
		public ContextMenuType GetContextMenu() { return (ContextMenuType)Get("ContextMenu", ContextMenuType.None); }

		public void SetContextControlID(string sValue) { Set("ContextControlID", sValue); }
		public string GetContextControlID() { return (string)Get("ContextControlID", string.Empty); }

		public void SetExpandType(PanelSlideType eValue) { Set("ExpandType", eValue); }
		public PanelSlideType GetExpandType() { return (PanelSlideType)Get("ExpandType", PanelSlideType.None); }

		public void SetCollapseType(PanelSlideType eValue) { Set("CollapseType", eValue); }
		public PanelSlideType GetCollapseType() { return (PanelSlideType)Get("CollapseType", PanelSlideType.None); }

		public void SetScrollButtonPosition(ScrollButtonPositionType eValue) { Set("ScrollButtonPosition", eValue); }
		public ScrollButtonPositionType GetScrollButtonPosition() { return (ScrollButtonPositionType)Get("ScrollButtonPosition", ScrollButtonPositionType.Center); }

		public void SetExpandDelay(int nValue) { Set("ExpandDelay", nValue); }
		public int GetExpandDelay() { return (int)Get("ExpandDelay", 100); }

		public void SetCollapseDelay(int nValue) { Set("CollapseDelay", nValue); }
		public int GetCollapseDelay() { return (int)Get("CollapseDelay", 200); }

		public void SetExpandDuration(int nValue) { Set("ExpandDuration", nValue); }
		public int GetExpandDuration() { return (int)Get("ExpandDuration", 100); }

		public void SetCollapseDuration(int nValue) { Set("CollapseDuration", nValue); }
		public int GetCollapseDuration() { return (int)Get("CollapseDuration", 100); }

		public void SetExpandTransition(TransitionFilter eValue) { Set("ExpandTransition", eValue); }
		public TransitionFilter GetExpandTransition() { return (TransitionFilter)Get("ExpandTransition", TransitionFilter.None); }

		public void SetCollapseTransition(TransitionFilter eValue) { Set("CollapseTransition", eValue); }
		public TransitionFilter GetCollapseTransition() { return (TransitionFilter)Get("CollapseTransition", TransitionFilter.None); }

		public void SetCollapseCascaded(bool bValue) { Set("CollapseCascaded", bValue); }
		public bool GetCollapseCascaded() { return (bool)Get("CollapseCascaded", true); }

		public void SetExpandOnClick(bool bValue) { Set("ExpandOnClick", bValue); }
		public bool GetExpandOnClick() { return (bool)Get("ExpandOnClick", false); }

		public void SetUseFrames(bool bValue) { Set("UseFrames", bValue); }
		public bool GetUseFrames() { return (bool)Get("UseFrames", false); }

		public void SetScrollingEnabled(bool bValue) { Set("ScrollingEnabled", bValue); }
		public bool GetScrollingEnabled() { return (bool)Get("ScrollingEnabled", false); }

		public void SetScrollDownLook(string sValue) { Set("ScrollDownLook", sValue); }
		public string GetScrollDownLook() { return (string)Get("ScrollDownLook", string.Empty); }

		public void SetScrollUpLook(string sValue) { Set("ScrollUpLook", sValue); }
		public string GetScrollUpLook() { return (string)Get("ScrollUpLook", string.Empty); }

		public void SetScrollLeftLook(string sValue) { Set("ScrollLeftLook", sValue); }
		public string GetScrollLeftLook() { return (string)Get("ScrollLeftLook", string.Empty); }

		public void SetScrollRightLook(string sValue) { Set("ScrollRightLook", sValue); }
		public string GetScrollRightLook() { return (string)Get("ScrollRightLook", string.Empty); }

		/// <summary>
		/// The default height of the popups (a popup taller than it scrolls when scrolling is on).
		/// </summary>
		public void SetHeight(Unit uValue) { Set("Height", uValue); }
		public Unit GetHeight() { return (Unit)Get("Height", Unit.Empty); }

		public void SetWidth(Unit uValue) { Set("Width", uValue); }
		public Unit GetWidth() { return (Unit)Get("Width", Unit.Empty); }

		public void SetShadowColor(Color cValue) { Set("ShadowColor", cValue); }
		public Color GetShadowColor() { return (Color)Get("ShadowColor", Color.Black); }

		public void SetShadowDirection(int nValue) { Set("ShadowDirection", nValue); }
		public int GetShadowDirection() { return (int)Get("ShadowDirection", 135); }

		public void SetShadowStrength(int nValue) { Set("ShadowStrength", nValue); }
		public int GetShadowStrength() { return (int)Get("ShadowStrength", 0); }

		/// <summary>
		/// Values below 1 are raised to 1 before they are stored. For example, 0 and -3 both store
		/// 1, and 3 stores 3. The clamp runs only in this setter.
		/// </summary>
		public void SetStaticDisplayLevels(int nValue) { Set("StaticDisplayLevels", Math.Max(1, nValue)); }
		public int GetStaticDisplayLevels() { return (int)Get("StaticDisplayLevels", 1); }

		public void SetStaticSubMenuIndent(Unit uValue) { Set("StaticSubMenuIndent", uValue); }
		public Unit GetStaticSubMenuIndent() { return (Unit)Get("StaticSubMenuIndent", Unit.Pixel(16)); }

		public void SetClientSideOnItemSelect(string sValue) { Set("ClientSideOnItemSelect", sValue); }
		public string GetClientSideOnItemSelect() { return (string)Get("ClientSideOnItemSelect", string.Empty); }

		public void SetClientSideOnItemMouseOver(string sValue) { Set("ClientSideOnItemMouseOver", sValue); }
		public string GetClientSideOnItemMouseOver() { return (string)Get("ClientSideOnItemMouseOver", string.Empty); }

		public void SetClientSideOnItemMouseOut(string sValue) { Set("ClientSideOnItemMouseOut", sValue); }
		public string GetClientSideOnItemMouseOut() { return (string)Get("ClientSideOnItemMouseOut", string.Empty); }

		/// <summary>
		/// The value lives in the base property, and the getter reads that property, not the table.
		/// The table entry is taken from the property after assignment, so it records whatever the
		/// property ends up holding.
		/// </summary>
		public void SetCustomCSS(string sValue) { CustomCSS = sValue; Set("CustomCSS", CustomCSS); }
		public string GetCustomCSS() { return CustomCSS; }

		public void SetScriptFilesPath(string sValue) { ScriptFilesPath = sValue; Set("ScriptFilesPath", ScriptFilesPath); }
		public string GetScriptFilesPath() { return ScriptFilesPath; }

		public void SetImageFilesPath(string sValue) { ImageFilesPath = sValue; Set("ImageFilesPath", ImageFilesPath); }
		public string GetImageFilesPath() { return ImageFilesPath; }

		public void SetControlRootCSSClass(string sValue) { Set("ControlRootCSSClass", sValue); }
		public string GetControlRootCSSClass() { return (string)Get("ControlRootCSSClass", MenuCSSManagerBase.DefaultControlRootElementClass); }

		public void SetStaticPanelCSSClass(string sValue) { Set("StaticPanelCSSClass", sValue); }
		public string GetStaticPanelCSSClass() { return (string)Get("StaticPanelCSSClass", MenuCSSManagerBase.DefaultStaticPanelElementClass); }

		public void SetDynamicPanelCSSClass(string sValue) { Set("DynamicPanelCSSClass", sValue); }
		public string GetDynamicPanelCSSClass() { return (string)Get("DynamicPanelCSSClass", MenuCSSManagerBase.DefaultDynamicPanelElementClass); }

		public void SetSeparatorCSSClass(string sValue) { Set("SeparatorCSSClass", sValue); }
		public string GetSeparatorCSSClass() { return (string)Get("SeparatorCSSClass", "menuSeparator"); }

		public void SetScrollItemCSSClass(string sValue) { Set("ScrollItemCSSClass", sValue); }
		public string GetScrollItemCSSClass() { return (string)Get("ScrollItemCSSClass", "menuScrollItem"); }

		public void SetScrollItemHoverCSSClass(string sValue) { Set("ScrollItemHoverCSSClass", sValue); }
		public string GetScrollItemHoverCSSClass() { return (string)Get("ScrollItemHoverCSSClass", "menuScrollItem_Hover"); }

		public void SetShortcutIndent(Unit uValue) { Set("ShortcutIndent", uValue); }
		public Unit GetShortcutIndent() { return (Unit)Get("ShortcutIndent", Unit.Pixel(8)); }

		public void SetEnableKeyboardNavigation(bool bValue) { Set("EnableKeyboardNavigation", bValue); }
		public bool GetEnableKeyboardNavigation() { return (bool)Get("EnableKeyboardNavigation", true); }

		#endregion

		#region IFactory

		public Type GetItemType()
		{
			// Matches the type that CreateItem builds.
			return typeof(MenuItem);
		}

		public IObjectWithID CreateItem()
		{
			// Unlike a bare MenuItem, the item made here is handed this core.
			return new MenuItem(this);
		}

		/// <summary>
		/// The built-in look of a default state (Default or Disabled), or a look of the
		/// collection (Max).
		/// </summary>
		public IItemLook CreateItemLook(DefaultLookItemState iState)
		{
			IItemLook ilLook;
			// Default and Disabled get their built-in look classes. Every other state, Max
			// included, gets a plain MenuItemLook.
			switch (iState)
			{
				case DefaultLookItemState.Default: ilLook = new MenuItemLookDefault(); break;
				case DefaultLookItemState.Disabled: ilLook = new MenuItemLookDisabled(); break;
				default: ilLook = new MenuItemLook(); break;
			}
			// Reset runs on every new look before it is returned, whichever branch made it.
			ilLook.Reset();
			return ilLook;
		}

		public override IItemLookCollection CreateItemLookCollection()
		{
			return new ItemLookCollection(this);
		}

		#endregion

		#region Services

		/// <summary>
		/// Besides the core's own services: its tree as the indexing provider, itself as the
		/// menu's data, and the menu's resource manager and templates.
		/// </summary>
		public override object GetService(Type typeService)
		{
			// This is answered from the tree even when the cast gives null, and in that case null
			// is returned without asking the base.
			if (typeof(IIndexingProvider) == typeService)
			{
				return ItemTree as IIndexingProvider;
			}
			// These four types are all served by the core itself.
			if (typeof(IMenuRenderingData) == typeService || typeof(IMenuGenericData) == typeService || typeof(IMenuSetup) == typeService || typeof(MenuCore) == typeService)
			{
				return this;
			}
			Menu mMenu = Menu;
			// The resource manager and the templates are available only when HostControl is a
			// Menu. Otherwise these requests fall through to the base.
			if (null != mMenu && typeof(MenuWebResourceManager) == typeService)
			{
				return mMenu.ResourceManager;
			}
			if (null != mMenu && typeof(ITemplateCollection) == typeService)
			{
				return mMenu.Templates;
			}
			return base.GetService(typeService);
		}

		/// <summary>
		/// The address of a built-in image of the menu (embedded).
		/// </summary>
		internal string GetBuiltinImageUrl(MenuBuiltinImage eImage)
		{
			Menu mMenu = Menu;
			// Without a host Menu, the path comes from Utils instead of from the control.
			return (null == mMenu) ? Utils.GetBuiltinImagePath(eImage) : mMenu.GetBuiltinImageUrl(eImage);
		}

		#endregion
	}
}

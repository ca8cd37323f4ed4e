using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using Syncfusion.Web.UI;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using EResourceScope = Syncfusion.Web.UI.WebControls.Shared.Common.EResourceScope;
using EResourceFileType = Syncfusion.Web.UI.WebControls.Shared.Common.EResourceFileType;
using WebResourceManager = Syncfusion.Web.UI.WebControls.Tools.Common.WebResourceManager;
using BrowserCapabilities = Syncfusion.Web.UI.WebControls.Tools.Common.BrowserCapabilities;
using RightToLeft = Syncfusion.Web.UI.WebControls.Tools.Common.RightToLeft;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// The menu on the hierarchy-control base: its root panel shows its top items in a row (or a
	/// column), each item's sub items open in a popup panel when the mouse rests on it (or it is
	/// clicked, with ExpandOnClick), panels down to StaticDisplayLevels are shown in place. An
	/// item goes to its NavigateUrl, or is selected: the client calls ClientOnItemSelect and,
	/// with AutoPostBack, posts the item back, which selects it on the server and raises
	/// ItemSelect. The items come from the markup (Items), from data (DataSource with
	/// DataBindings), or from the menu's XML (DataSource set to an XmlDocument or the path of an
	/// XML file). Keyboard shortcuts select their items on the client.
	/// </summary>
	[ToolboxData("<{0}:Menu runat=server></{0}:Menu>")]
	[ParseChildren(true)]
	[PersistChildren(false)]
	[DefaultProperty("Items")]
	[DefaultEvent("ItemSelect")]
	[Designer(typeof(Designers.MenuDesigner))]
	public class Menu : HierarchyControl, IAutoFormat, IPostBackEventHandler
	{
		private const string c_sAutoFormatSettingPrefix = "MenuAutoFormatSetting_";
		private const string c_sScriptFile = "menu.js";
		private const string c_sCSSFile = "menu.css";
		private static readonly string[] c_asAutoFormats = { "Default", "TerminalTheme", "MSWindowXP", "BlueXP", "OliveXP",
			"SilverXP", "Office2000_Blue", "Office2000_Olive", "Office2000_Silver", "WindowsClassic", "LucentBlue", "Custom",
			"LunaBlue", "WebBlue", "Office2007_Blue", "Office2007_Silver", "Office2007_Black", "Mac", "Vista", "VistaBlue" };

		private MenuCore m_mcCore;
		private MenuWebResourceManager m_wrmResourceManager;
		private ClientScriptManager m_csmClientScriptManager;
		private CommonItemBindingCollection m_ibcDataBindings;
		private bool m_bXmlSource;

		/// <summary>
		/// Raised when an item is selected and posted back.
		/// </summary>
		public event EventHandler<MenuItemEventArgs> ItemSelect;

		#region Core and services

		/// <summary>
		/// The core of the menu (made empty: a horizontal root panel).
		/// </summary>
		[Browsable(false)]
		internal MenuCore MenuCore
		{
			get
			{
				if (null == m_mcCore)
				{
					new MenuBuilder().BuildEmpty(out m_mcCore);
					m_mcCore.HostControl = this;
				}
				return m_mcCore;
			}
		}

		internal override ControlCore GetCore()
		{
			return MenuCore;
		}

		/// <summary>
		/// The root of the menu's tree (its root panel).
		/// </summary>
		[Browsable(false)]
		public MenuNode MenuTreeRoot
		{
			get { return MenuCore.TreeRoot; }
		}

		internal override IList RootNodes
		{
			get { return MenuCore.RootPanel; }
		}

		internal MenuWebResourceManager ResourceManager
		{
			get
			{
				if (null == m_wrmResourceManager)
				{
					m_wrmResourceManager = new MenuWebResourceManager(this, new Syncfusion.Web.UI.WebControls.Shared.Common.BrowserCapabilities(HttpContext.Current.Request));
				}
				return m_wrmResourceManager;
			}
		}

		/// <summary>
		/// The browser capabilities and the resource manager the menu's renderers work with.
		/// </summary>
		internal BrowserCapabilities BrowserCaps
		{
			get { return new BrowserCapabilities(HttpContext.Current.Request); }
		}

		internal WebResourceManager WebResourceManager
		{
			get { return new WebResourceManager(Page, BrowserCaps); }
		}

		internal ClientScriptManager ClientScriptManager
		{
			get
			{
				if (null == m_csmClientScriptManager)
				{
					m_csmClientScriptManager = new ClientScriptManager(this, null);
				}
				return m_csmClientScriptManager;
			}
		}

		internal string GetBuiltinImageUrl(MenuBuiltinImage eImage)
		{
			return ResourceManager.GetWebResourceUrl(EResourceFileType.Image, EResourceScope.Table, Utils.GetBuiltinImage(eImage));
		}

		internal override CommonItemTemplateContainer CreateTemplateContainer(ICommonItem iItem)
		{
			return new MenuItemTemplateContainer((MenuItem)iItem);
		}

		/// <summary>
		/// The bindings the items are made by from the menu's data source (MenuItemBinding).
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public CommonItemBindingCollection DataBindings
		{
			get
			{
				if (null == m_ibcDataBindings)
				{
					m_ibcDataBindings = new MenuItemBindingCollection();
				}
				return m_ibcDataBindings;
			}
		}

		internal override CommonItemBindingCollection ItemBindings
		{
			get { return DataBindings; }
		}

		internal override CommonDataBindingImpl CreateDataBindingImpl()
		{
			return new MenuDataBindingImpl(this);
		}

		#endregion

		#region Items, looks and data

		/// <summary>
		/// The top items of the menu (those of its root panel).
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Panel Items
		{
			get { return (Panel)MenuCore.RootPanel; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ItemLookCollection ItemLooks
		{
			get { return (ItemLookCollection)MenuCore.ItemLookCollection; }
		}

		/// <summary>
		/// The data the items are made from: an XmlDocument, or the path of an XML file, is read
		/// as the menu's XML at once (replacing its items, looks and settings; reading it back
		/// gives the menu's current XML); other data is bound by DataBind through DataBindings.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override object DataSource
		{
			get { return m_bXmlSource ? SaveToXml() : base.DataSource; }
			set
			{
				XmlDocument xdDoc = value as XmlDocument;
				string sPath = value as string;
				if (null == xdDoc && null != sPath)
				{
					xdDoc = new XmlDocument();
					xdDoc.Load(sPath);
				}
				if (null != xdDoc)
				{
					LoadFromXml(xdDoc);
					m_bXmlSource = true;
				}
				else
				{
					base.DataSource = value;
					m_bXmlSource = false;
				}
			}
		}

		/// <summary>
		/// Replaces the menu's items, looks and settings with those of the XML.
		/// </summary>
		private void LoadFromXml(XmlDocument xdDoc)
		{
			MenuCore mcCore;
			MenuBuilder mbBuilder = new MenuBuilder();
			mbBuilder.BuildEmpty(out mcCore);
			mcCore.HostControl = this;
			object oCore = mcCore;
			mbBuilder.LoadFromXML(xdDoc, ref oCore);
			m_mcCore = mcCore;
			if (IsTrackingViewState)
			{
				m_mcCore.TrackSettings();
				((IStateManager)m_mcCore.RootPanel).TrackViewState();
			}
			ChildControlsCreated = false;
		}

		/// <summary>
		/// The menu (its settings, root panel, items and looks) as XML.
		/// </summary>
		public XmlDocument SaveToXml()
		{
			XmlDocument xdDoc = new XmlDocument();
			new MenuBuilder().StoreToXML(MenuCore, ref xdDoc);
			return xdDoc;
		}

		/// <summary>
		/// The item with an ID, or null.
		/// </summary>
		public MenuItem GetItemByID(string sID)
		{
			return MenuCore.GetItemBySearchCriteria(sID, MenuNode.CompareIDProperty) as MenuItem;
		}

		/// <summary>
		/// The item last selected, or null.
		/// </summary>
		[Browsable(false)]
		public MenuItem SelectedItem
		{
			get { return MenuCore.GetItemBySearchCriteria(true, delegate(object oValue, IHierarchyNode node) { PanelItemBase pib = node as PanelItemBase; return null != pib && pib.Selected; }) as MenuItem; }
		}

		#endregion

		#region Auto format

		/// <summary>
		/// The auto format the menu is shown in; None for its own settings.
		/// </summary>
		[DefaultValue("None")]
		[TypeConverter(typeof(Syncfusion.Web.UI.WebControls.Shared.Common.Designers.AutoFormatAsStringConverter))]
		public string AutoFormat
		{
			get { return (string)GetValue("AutoFormat", "None"); }
			set { ViewState["AutoFormat"] = value; }
		}

		[Browsable(false)]
		public string[] AutoFormats
		{
			get { return c_asAutoFormats; }
		}

		[Browsable(false)]
		public bool HasItems
		{
			get { return 0 < Items.Count; }
		}

		public string GetAutoFormatCSSLink(string sAutoFormat)
		{
			return ResourceManager.GetWebResourceUrl(EResourceFileType.CSS, EResourceScope.Table, GetAutoFormatCSSFile(sAutoFormat));
		}

		/// <summary>
		/// The style sheet of an auto format: menu_bluexp.css for BlueXP; the built-in one for
		/// Default.
		/// </summary>
		private static string GetAutoFormatCSSFile(string sAutoFormat)
		{
			return ("Default" == sAutoFormat) ? c_sCSSFile : "menu_" + sAutoFormat.ToLowerInvariant() + ".css";
		}

		public CommonAutoFormatBase GetCurrentAutoFormat()
		{
			return CurrentAutoFormat;
		}

		/// <summary>
		/// The settings of the menu's auto format, or the base (the menu's own) for None.
		/// </summary>
		internal MenuAutoFormatSettingBase CurrentAutoFormat
		{
			get
			{
				string sName = AutoFormat;
				if (0 <= Array.IndexOf(c_asAutoFormats, sName))
				{
					Type tSetting = typeof(MenuAutoFormatSettingBase).Assembly.GetType(typeof(MenuAutoFormatSettingBase).Namespace + "." + c_sAutoFormatSettingPrefix + sName);
					return (MenuAutoFormatSettingBase)Activator.CreateInstance(tSetting, new object[] { this });
				}
				return new MenuAutoFormatSettingBase(this);
			}
		}

		#endregion

		#region Settings

		/// <summary>
		/// Whether selecting an item (without a NavigateUrl) posts it back.
		/// </summary>
		[DefaultValue(true)]
		public bool AutoPostBack
		{
			get { return (bool)GetValue("AutoPostBack", true); }
			set { ViewState["AutoPostBack"] = value; }
		}

		/// <summary>
		/// The layout of the root panel.
		/// </summary>
		[DefaultValue(MenuPanelLayout.Horizontal)]
		public MenuPanelLayout Layout
		{
			get { return MenuCore.RootPanel.Layout; }
			set { MenuCore.RootPanel.Layout = value; }
		}

		/// <summary>
		/// The folder of the items' images (that of the root panel, which its sub panels take).
		/// </summary>
		[DefaultValue("images")]
		public string ImagePathRoot
		{
			get { return MenuCore.RootPanel.ImagePathRoot; }
			set { MenuCore.RootPanel.ImagePathRoot = value; }
		}

		[DefaultValue("")]
		public string Target { get { return MenuCore.GetTarget(); } set { MenuCore.SetTarget(value); } }

		[DefaultValue(RightToLeft.No)]
		public RightToLeft RightToLeft { get { return MenuCore.GetRightToLeft(); } set { MenuCore.SetRightToLeft(value); } }

		/// <summary>
		/// With a context menu, the root panel is a popup shown where the page (Simple) or the
		/// control ContextControlID (ControlSpecific) is right-clicked.
		/// </summary>
		[DefaultValue(ContextMenuType.None)]
		public ContextMenuType ContextMenu { get { return MenuCore.GetContextMenu(); } set { MenuCore.SetContextMenu(value); } }

		[DefaultValue("")]
		public string ContextControlID { get { return MenuCore.GetContextControlID(); } set { MenuCore.SetContextControlID(value); } }

		[DefaultValue(PanelSlideType.None)]
		public PanelSlideType ExpandType { get { return MenuCore.GetExpandType(); } set { MenuCore.SetExpandType(value); } }

		[DefaultValue(PanelSlideType.None)]
		public PanelSlideType CollapseType { get { return MenuCore.GetCollapseType(); } set { MenuCore.SetCollapseType(value); } }

		[DefaultValue(100)]
		public int ExpandDelay { get { return MenuCore.GetExpandDelay(); } set { MenuCore.SetExpandDelay(value); } }

		[DefaultValue(200)]
		public int CollapseDelay { get { return MenuCore.GetCollapseDelay(); } set { MenuCore.SetCollapseDelay(value); } }

		[DefaultValue(100)]
		public int ExpandDuration { get { return MenuCore.GetExpandDuration(); } set { MenuCore.SetExpandDuration(value); } }

		[DefaultValue(100)]
		public int CollapseDuration { get { return MenuCore.GetCollapseDuration(); } set { MenuCore.SetCollapseDuration(value); } }

		[DefaultValue(TransitionFilter.None)]
		public TransitionFilter ExpandTransition { get { return MenuCore.GetExpandTransition(); } set { MenuCore.SetExpandTransition(value); } }

		[DefaultValue(TransitionFilter.None)]
		public TransitionFilter CollapseTransition { get { return MenuCore.GetCollapseTransition(); } set { MenuCore.SetCollapseTransition(value); } }

		/// <summary>
		/// Whether collapsing a panel collapses the panels opened from it.
		/// </summary>
		[DefaultValue(true)]
		public bool CollapseCascaded { get { return MenuCore.GetCollapseCascaded(); } set { MenuCore.SetCollapseCascaded(value); } }

		[DefaultValue(false)]
		public bool ExpandOnClick { get { return MenuCore.GetExpandOnClick(); } set { MenuCore.SetExpandOnClick(value); } }

		[DefaultValue(false)]
		public bool UseFrames { get { return MenuCore.GetUseFrames(); } set { MenuCore.SetUseFrames(value); } }

		/// <summary>
		/// Whether a popup taller than its height (DefaultPopupHeight, or its panel's) scrolls
		/// between an up and a down button.
		/// </summary>
		[DefaultValue(false)]
		public bool ScrollingEnabled { get { return MenuCore.GetScrollingEnabled(); } set { MenuCore.SetScrollingEnabled(value); } }

		[DefaultValue("")]
		public string ScrollUpLook { get { return MenuCore.GetScrollUpLook(); } set { MenuCore.SetScrollUpLook(value); } }

		[DefaultValue("")]
		public string ScrollDownLook { get { return MenuCore.GetScrollDownLook(); } set { MenuCore.SetScrollDownLook(value); } }

		[DefaultValue(typeof(Unit), "")]
		public Unit DefaultPopupHeight { get { return MenuCore.GetHeight(); } set { MenuCore.SetHeight(value); } }

		[DefaultValue(typeof(Unit), "")]
		public Unit DefaultPopupWidth { get { return MenuCore.GetWidth(); } set { MenuCore.SetWidth(value); } }

		[DefaultValue(typeof(Color), "Black")]
		public Color ShadowColor { get { return MenuCore.GetShadowColor(); } set { MenuCore.SetShadowColor(value); } }

		[DefaultValue(135)]
		public int ShadowDirection { get { return MenuCore.GetShadowDirection(); } set { MenuCore.SetShadowDirection(value); } }

		/// <summary>
		/// The size (in pixels) of the popups' shadow; 0 for none.
		/// </summary>
		[DefaultValue(0)]
		public int ShadowStrength { get { return MenuCore.GetShadowStrength(); } set { MenuCore.SetShadowStrength(value); } }

		/// <summary>
		/// How many levels of panels are shown in place (1: the root panel only).
		/// </summary>
		[DefaultValue(1)]
		public int StaticDisplayLevels { get { return MenuCore.GetStaticDisplayLevels(); } set { MenuCore.SetStaticDisplayLevels(value); } }

		[DefaultValue(typeof(Unit), "16px")]
		public Unit StaticSubMenuIndent { get { return MenuCore.GetStaticSubMenuIndent(); } set { MenuCore.SetStaticSubMenuIndent(value); } }

		[DefaultValue("")]
		public string ClientSideOnItemSelect { get { return MenuCore.GetClientSideOnItemSelect(); } set { MenuCore.SetClientSideOnItemSelect(value); } }

		[DefaultValue("")]
		public string ClientSideOnItemMouseOver { get { return MenuCore.GetClientSideOnItemMouseOver(); } set { MenuCore.SetClientSideOnItemMouseOver(value); } }

		[DefaultValue("")]
		public string ClientSideOnItemMouseOut { get { return MenuCore.GetClientSideOnItemMouseOut(); } set { MenuCore.SetClientSideOnItemMouseOut(value); } }

		/// <summary>
		/// Style sheets (separated by semicolons) linked in place of the built-in one.
		/// </summary>
		[DefaultValue("")]
		public string CustomCSS { get { return MenuCore.GetCustomCSS(); } set { MenuCore.SetCustomCSS(value); } }

		[DefaultValue("")]
		public string ScriptFilesPath { get { return MenuCore.GetScriptFilesPath(); } set { MenuCore.SetScriptFilesPath(value); } }

		/// <summary>
		/// A folder holding the built-in images (arrow, check mark, scroll buttons) in place of
		/// the embedded ones.
		/// </summary>
		[DefaultValue("")]
		public string ImageFilesPath { get { return MenuCore.GetImageFilesPath(); } set { MenuCore.SetImageFilesPath(value); } }

		[DefaultValue(MenuCSSManagerBase.DefaultControlRootElementClass)]
		public string ControlRootCSSClass { get { return MenuCore.GetControlRootCSSClass(); } set { MenuCore.SetControlRootCSSClass(value); } }

		[DefaultValue(MenuCSSManagerBase.DefaultStaticPanelElementClass)]
		public string StaticPanelCSSClass { get { return MenuCore.GetStaticPanelCSSClass(); } set { MenuCore.SetStaticPanelCSSClass(value); } }

		[DefaultValue(MenuCSSManagerBase.DefaultDynamicPanelElementClass)]
		public string DynamicPanelCSSClass { get { return MenuCore.GetDynamicPanelCSSClass(); } set { MenuCore.SetDynamicPanelCSSClass(value); } }

		[DefaultValue("menuSeparator")]
		public string SeparatorCSSClass { get { return MenuCore.GetSeparatorCSSClass(); } set { MenuCore.SetSeparatorCSSClass(value); } }

		[DefaultValue("menuScrollItem")]
		public string ScrollItemCSSClass { get { return MenuCore.GetScrollItemCSSClass(); } set { MenuCore.SetScrollItemCSSClass(value); } }

		[DefaultValue("menuScrollItem_Hover")]
		public string ScrollItemHoverCSSClass { get { return MenuCore.GetScrollItemHoverCSSClass(); } set { MenuCore.SetScrollItemHoverCSSClass(value); } }

		/// <summary>
		/// The space between an item's text and its keyboard shortcut.
		/// </summary>
		[DefaultValue(typeof(Unit), "8px")]
		public Unit ShortcutIndent { get { return MenuCore.GetShortcutIndent(); } set { MenuCore.SetShortcutIndent(value); } }

		/// <summary>
		/// Whether the keyboard shortcuts of the items select them on the client.
		/// </summary>
		[DefaultValue(true)]
		public bool EnableKeyboardNavigation { get { return MenuCore.GetEnableKeyboardNavigation(); } set { MenuCore.SetEnableKeyboardNavigation(value); } }

		#endregion

		#region Post back

		/// <summary>
		/// An item posted back (its index): it is selected, the other items not, and ItemSelect
		/// is raised; a disabled or unselectable item is left alone.
		/// </summary>
		public void RaisePostBackEvent(string eventArgument)
		{
			int nIndex;
			if (!int.TryParse(eventArgument, out nIndex))
			{
				return;
			}
			MenuItem miItem = MenuCore.GetItemBySearchCriteria(nIndex, MenuNode.CompareIndexProperty) as MenuItem;
			if (null == miItem || miItem.Disabled || !miItem.Selectable)
			{
				return;
			}
			MenuCore.GetItemBySearchCriteria(null, delegate(object oValue, IHierarchyNode node)
			{
				PanelItemBase pib = node as PanelItemBase;
				if (null != pib && pib.Selected && pib != miItem)
				{
					pib.Selected = false;
				}
				return false;
			});
			miItem.Selected = true;
			if (null != ItemSelect)
			{
				ItemSelect(this, new MenuItemEventArgs(miItem));
			}
		}

		#endregion

		#region View state (the items', the settings', the root panel's own)

		protected override void TrackViewState()
		{
			base.TrackViewState();
			MenuCore.TrackSettings();
			MenuCore.RootPanel.TrackOwnState();
		}

		protected override object SaveViewState()
		{
			object oBase = base.SaveViewState();
			object oSettings = MenuCore.SaveSettings();
			object oPanel = MenuCore.RootPanel.SaveOwnState();
			return (null == oBase && null == oSettings && null == oPanel) ? null : new Triplet(oBase, oSettings, oPanel);
		}

		protected override void LoadViewState(object oSavedState)
		{
			Triplet tState = oSavedState as Triplet;
			if (null == tState)
			{
				base.LoadViewState(oSavedState);
				return;
			}
			base.LoadViewState(tState.First);
			MenuCore.LoadSettings(tState.Second);
			MenuCore.RootPanel.LoadOwnState(tState.Third);
		}

		#endregion

		#region Rendering

		protected override HtmlTextWriterTag TagKey
		{
			get { return HtmlTextWriterTag.Div; }
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			EnsureChildControls();
			Page.ClientScript.GetPostBackEventReference(this, string.Empty);
			MenuWebResourceManager wrmManager = ResourceManager;
			wrmManager.RegisterClientScriptResource(c_sScriptFile, EResourceScope.Table);
			if (Utilities.IsStringEmpty(CustomCSS))
			{
				wrmManager.RegisterClientCSSResource(c_sCSSFile, EResourceScope.Table);
				if (CurrentAutoFormat.UseAutoFormat)
				{
					wrmManager.RegisterClientCSSResource(GetAutoFormatCSSFile(AutoFormat), EResourceScope.Table);
				}
			}
			wrmManager.FlushRegistrationData();
			AddCustomCSSLinks(CustomCSS);
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			MenuAutoFormatSettingBase afFormat = CurrentAutoFormat;
			AddAttributesToRender(writer, afFormat.UseAutoFormat ? afFormat.ControlRootCssClass : ControlRootCSSClass);
			if (RightToLeft.Yes == RightToLeft)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Dir, "rtl");
			}
		}

		/// <summary>
		/// Builds the menu's elements as its children (MenuHTMLRenderer), renders them, then the
		/// script of the menu's client object with the data of its elements.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			ClearRenderedElements();
			MenuHTMLRenderer mhrRenderer = new MenuHTMLRenderer(this);
			mhrRenderer.Render(this);
			string sData = ScriptDataWriter.Serialize();

			base.Render(writer);

			ClientScriptManager csmManager = ClientScriptManager;
			RenderScript(writer, csmManager.ControlConstructionCode + csmManager.BuildControlSetAttributesCode(sData, true));
		}

		#endregion
	}

	/// <summary>
	/// The item of a menu event.
	/// </summary>
	public class MenuItemEventArgs : EventArgs
	{
		private readonly MenuItem m_miItem;

		public MenuItemEventArgs(MenuItem miItem)
		{
			m_miItem = miItem;
		}

		public MenuItem Item
		{
			get { return m_miItem; }
		}
	}
}

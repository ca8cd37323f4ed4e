/*
 * Implements an ASP.NET WebControl that renders a hierarchical DHTML menu and keeps all of its
 * settings and its item tree in one MenuCore object; nearly every public property just reads or
 * writes that core. A menu definition comes in through DataSource as an XML file path or an
 * XmlDocument. On a first request, or whenever view state is off, MenuBuilder discards the current
 * core and builds a new one from that XML. When view state is on, OnPreRender serializes the core
 * to a string in view state and LoadViewState restores it on the next postback. Rendering is
 * split: OnPreRender creates a StandardHTMLRenderer and runs its pre-render step, and Render
 * writes the output and then drops that renderer. A client postback carries an item index, which
 * is turned into the cancellable ItemSelect event, then ItemCommand, then a redirect to the item's
 * URL.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Xml;

using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;

using Syncfusion.Core.Licensing;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.Menus.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// An extensive DHTML menu.
	/// </summary>
	[ Designer( typeof( Syncfusion.Web.UI.WebControls.Tools.Menus.Designers.MenuDesigner ) ),
			ToolboxData("<{0}:Menu runat=server></{0}:Menu>"),
			ToolboxBitmap(typeof(Syncfusion.Web.UI.WebControls.Tools.AssemblyInfo), "ToolboxIcons.Menu.bmp")]
	public class Menu : WebControl, IPostBackEventHandler
	{
		#region Events

		[Category("Menu Events"), Description("Fires when a menu item is selected. Event is fired before the ItemCommand event, and can cancel the action if the handler returns false."), Bindable(true)]
		public event ItemSelectEventHandler ItemSelect;
		[Category("Menu Events"), Description("Called when a menu item selection is not cancelled. Fires right before navigation to item's URL occurs."), Bindable(true)]
		public event ItemCommandEventHandler ItemCommand;

		#endregion

		#region Constructor & Init...

		/// <summary>
		/// Constructor.
		/// </summary>
		public Menu()
		{
			// The resolver handler is attached only while the LicensedWebComponent is being
			// constructed; the finally block detaches it even when that constructor throws.
			try
			{
                AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(Syncfusion.ToolsWebAssembly.AssemblyResolver);
				LicensedWebComponent lwcLic = new LicensedWebComponent( typeof( Syncfusion.Web.UI.WebControls.Tools.Menus.Menu ) );
			}
			finally
			{
                // Removing a freshly created delegate works because delegates with the same method
                // and target compare equal.
                AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(Syncfusion.ToolsWebAssembly.AssemblyResolver);
			}
		}

		#endregion

		#region Public members

		#region Properties

		/// <summary>
		/// Delimiter used for concatinating IDs of MenuItems.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal char IDSeparator
		{
			// Returns the separator inherited from the page framework's Control class so that
			// other types in this assembly can read it.
			get{ return( IdSeparator ); }
		}

		[Browsable(false), PersistenceMode(PersistenceMode.InnerProperty)]
		public TemplateCollection Templates
		{
			// Created lazily and then kept for the life of this control instance; Clone copies its
			// contents into the new menu.
			get
			{
				if( null == m_tcTemplates )
				{
					m_tcTemplates = new TemplateCollection();
				}
				return( m_tcTemplates );
			}
		}

		[CategoryEx(CategoryExAttribute.ECategory.Resources), Description("Custom CSS files delimited by semicolon applied to Menu."), Bindable(true), DefaultValue(""), Browsable(true)]
		public virtual string CustomCSS
		{
			// Like the other pass-through properties, this writes to whichever MenuCore is
			// current. Reset, a rebuild from DataSource and LoadViewState all replace that core,
			// so a value set before one of those steps survives only if the new core carries it.
			get{ return( MenuCore.CustomCSS ); }
			set{ MenuCore.CustomCSS = value; }
		}

		[Category("Data"), Description("DataSource to bind to. This can be either XmlDocument or path to XML file containing menu definition."), Bindable(true), DefaultValue(null), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object DataSource
		{
			// Each read serializes the current core into a new XmlDocument and stores it as both
			// the current and the already-built source. Edits to the returned document therefore
			// have no effect on the menu until the document is assigned back.
			get
			{
				return( GetUpdatedDataSource() );
			}
			set
			{
				// The result of SetDataSource is ignored, so assigning null or an unsupported type
				// silently keeps the previous source.
				SetDataSource( value );
			}
		}

		[Browsable(false), PersistenceMode(PersistenceMode.InnerProperty)]
		public virtual ItemLook DefaultItemLook
		{
			get
			{
				// Returns null when the collection's default look is not an ItemLook.
				return( MenuCore.ItemLookCollection.DefaultItemLook as ItemLook );
			}
			set
			{
				MenuCore.ItemLookCollection.SetDefaultItemLook( value, EDefaultLookItemState.Min );
			}
		}

		[Browsable(false), PersistenceMode(PersistenceMode.InnerProperty)]
		public virtual ItemLook DefaultItemLookDisabled
		{
			get
			{
				return( MenuCore.ItemLookCollection.DefaultItemLookDisabled as ItemLook );
			}
			set
			{
				MenuCore.ItemLookCollection.SetDefaultItemLook( value, EDefaultLookItemState.Disabled );
			}
		}

		[Description("Collection of item looks. Contains all looks except Default Item Look."), Browsable(false), PersistenceMode(PersistenceMode.InnerProperty)]
		public virtual ItemLookCollection ItemLooks
		{
			get{ return( MenuCore.ItemLookCollection ); }
		}

		[Description("Collection of top-level items."), Browsable(false), PersistenceMode(PersistenceMode.InnerProperty)]
		public virtual MenuNodeContainerBase Items
		{
			get
			{
				// Returns null when the core's tree root is not a MenuNodeContainerBase.
				object ihnRoot = MenuCore.TreeRoot;
				MenuNodeContainerBase mnbBase = ihnRoot as MenuNodeContainerBase;
				return( mnbBase );
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal MenuCore MenuCore
		{
			get
			{
				// The first access creates an empty core. Properties read or written before any
				// data source is built therefore work against that empty core.
				if( null == m_mcMenuCore )
				{
					EnsureMenuCore();
				}
				return( m_mcMenuCore );
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal MenuNode MenuTreeRoot
		{
			get{ return( MenuCore.TreeRoot ); }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal IMenuRenderingData MenuRenderingData
		{
			get
			{
				// Exposes the core through its narrower rendering interface, which MenuCore
				// implements.
				IMenuRenderingData irdRenderingData = MenuCore;
				return( irdRenderingData );
			}
		}

		[CategoryEx(CategoryExAttribute.ECategory.Appearance), Description("Layout of menu topmost panel."), Bindable(true), DefaultValue(EMenuPanelLayout.Horizontal), Browsable(true)]
		public virtual EMenuPanelLayout Layout
		{
			get{ return( MenuCore.Layout ); }
			set{ MenuCore.Layout = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Appearance), Description("Subpanels height. Allows to set subpanel popup height."), Bindable(true), DefaultValue(typeof(Unit), ""), Browsable(true)]
		public virtual Unit DefaultHeight
		{
			get{ return( MenuCore.DefaultHeight ); }
			set{ MenuCore.DefaultHeight = value; }
		}
		
		[CategoryEx(CategoryExAttribute.ECategory.ImageSettings), Description("Image Base URL. Specifies relative path where images used inside control are stored."), Bindable(true), DefaultValue("images"), Browsable(true)]
		public virtual string ImageBaseURL
		{
			get{ return( MenuCore.ImageBaseURL ); }
			set{ MenuCore.ImageBaseURL = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.ImageSettings), Description("Arrow image filename.If relative path is specified ImagePathRoot is used to build full image path."), Bindable(true), DefaultValue("arr.gif"), Browsable(true)]
		public virtual string ImageArrow
		{
			get{ return( MenuCore.ImageArrow ); }
			set{ MenuCore.ImageArrow = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.ImageSettings), Description("Specifies image for scroll-up button. If relative path is specified ImagePathRoot is used to build full image path."), Bindable(true), DefaultValue("scroll_up.gif"), Browsable(true)]
		public virtual string PopupsScrollUpImage
		{
			get{ return( MenuCore.PopupsScrollUpImage ); }
			set{ MenuCore.PopupsScrollUpImage = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.ImageSettings), Description("Specifies hover image for scroll-up button. If relative path is specified ImagePathRoot is used to build full image path."), Bindable(true), DefaultValue("scroll_up.gif"), Browsable(true)]
		public virtual string PopupsScrollUpImageHover
		{
			get{ return( MenuCore.PopupsScrollUpImageHover ); }
			set{ MenuCore.PopupsScrollUpImageHover = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.ImageSettings), Description("Specifies image for scroll-down button. If relative path is specified ImagePathRoot is used to build full image path."), Bindable(true), DefaultValue("scroll_down.gif"), Browsable(true)]
		public virtual string PopupsScrollDownImage
		{
			get{ return( MenuCore.PopupsScrollDownImage ); }
			set{ MenuCore.PopupsScrollDownImage = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.ImageSettings), Description("Specifies hover image for scroll-down button. If relative path is specified ImagePathRoot is used to build full image path."), Bindable(true), DefaultValue("scroll_down.gif"), Browsable(true)]
		public virtual string PopupsScrollDownImageHover
		{
			get{ return( MenuCore.PopupsScrollDownImageHover ); }
			set{ MenuCore.PopupsScrollDownImageHover = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.ImageSettings), Description("Check mark image filename. If relative path is specified ImagePathRoot is used to build full image path."), Bindable(true), DefaultValue("check.gif"), Browsable(true)]
		public virtual string ImageCheck
		{
			get{ return( MenuCore.ImageCheck ); }
			set{ MenuCore.ImageCheck = value; }
		}
		
		[CategoryEx(CategoryExAttribute.ECategory.ImageSettings), Description("Represents menu reading order."), Bindable(true), DefaultValue(ERightToLeft.No), Browsable(true)]
		public virtual ERightToLeft RightToLeft
		{
			get{ return( MenuCore.RightToLeft ); }
			set{ MenuCore.RightToLeft = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Behavior), Description("Determines whether this menu control is a context menu."), Bindable(true), DefaultValue(EContextMenuType.None), Browsable(true)]
		public virtual EContextMenuType ContextMenu
		{
			get{ return( MenuCore.ContextMenu ); }
			set{ MenuCore.ContextMenu = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Behavior), Description("ID of the element to which this context menu is bound."), Bindable(true), DefaultValue(""), Browsable(true)]
		public virtual string ContextControlID
		{
			get{ return( MenuCore.ContextControlID ); }
			set{ MenuCore.ContextControlID = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.ExpandSettings), Description("Sets the type of slide effect used when the menu expands."), Bindable(true), DefaultValue(PanelSlideType.None), Browsable(true)]
		public virtual PanelSlideType ExpandType
		{
			get{ return( MenuCore.ExpandType ); }
			set{ MenuCore.ExpandType = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.CollapseSettings), Description("Sets the type of slide effect used when the menu collapses."), Bindable(true), DefaultValue(PanelSlideType.None), Browsable(true)]
		public virtual PanelSlideType CollapseType
		{
			get{ return( MenuCore.CollapseType ); }
			set{ MenuCore.CollapseType = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.ExpandSettings), Description("The delay in milliseconds before a submenu expands."), Bindable(true), DefaultValue(100), Browsable(true)]
		public virtual int ExpandDelay
		{
			get{ return( MenuCore.ExpandDelay ); }
			set{ MenuCore.ExpandDelay = value; }
		}
		
		[CategoryEx(CategoryExAttribute.ECategory.ExpandSettings), Description("The time in milliseconds that it takes submenu to fully expand."), Bindable(true), DefaultValue(100), Browsable(true)]
		public virtual int ExpandDuration
		{
			get{ return( MenuCore.ExpandDuration ); }
			set{ MenuCore.ExpandDuration = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.CollapseSettings), Description("The pause in milliseconds between when a submenu loses the focus and collapses."), Bindable(true), DefaultValue(200), Browsable(true)]
		public virtual int CollapseDelay
		{
			get{ return( MenuCore.CollapseDelay ); }
			set{ MenuCore.CollapseDelay = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.CollapseSettings), Description("The time in milliseconds that it takes each menu group to fully collapse."), Bindable(true), DefaultValue(100), Browsable(true)]
		public virtual int CollapseDuration
		{
			get{ return( MenuCore.CollapseDuration ); }
			set{ MenuCore.CollapseDuration = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.CollapseSettings), Description("Whether to start the collapse of submenu only after its child submenu has completed its collapse."), Bindable(true), DefaultValue(true), Browsable(true)]
		public virtual bool CollapseCascaded
		{
			get{ return( MenuCore.CollapseCascaded ); }
			set{ MenuCore.CollapseCascaded = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.ExpandSettings), Description("Whether to expand/collapse the menu only after a parent item is clicked."),Bindable(true), DefaultValue(false), Browsable(true)]
		public virtual bool ExpandOnClick
		{
			get{ return( MenuCore.ExpandOnClick ); }
			set{ MenuCore.ExpandOnClick = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Appearance), Description("The transition effect to use for the expand animation."), Bindable(true), DefaultValue(TransitionFilter.None), Browsable(true)]
		public virtual TransitionFilter ExpandTransition
		{
			get{ return( MenuCore.ExpandTransition ); }
			set{ MenuCore.ExpandTransition = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Appearance), Description("The transition effect to use for the collapse animation."), Bindable(true), DefaultValue(TransitionFilter.None), Browsable(true)]
		public virtual TransitionFilter CollapseTransition
		{
			get{ return( MenuCore.CollapseTransition ); }
			set{ MenuCore.CollapseTransition = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Behavior), Description("Whether to enable scrolling for popups."), Bindable(true), DefaultValue(false), Browsable(true)]
		public virtual bool ScrollingEnabled
		{
			get{ return( MenuCore.ScrollingEnabled ); }
			set{ MenuCore.ScrollingEnabled = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Appearance), Description("The look to use for an up scroller."), TypeConverter(typeof(ItemLookAsStringTypeConverter)), Bindable(true), DefaultValue(""), Browsable(true)]
		public virtual string ScrollUpLook
		{
			get{ return( MenuCore.ScrollUpLook ); }
			set{ MenuCore.ScrollUpLook = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Appearance), Description("The look to use for an down scroller."), TypeConverter(typeof(ItemLookAsStringTypeConverter)), Bindable(true), DefaultValue(""), Browsable(true)]
		public virtual string ScrollDownLook
		{
			get{ return( MenuCore.ScrollDownLook ); }
			set{ MenuCore.ScrollDownLook = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Appearance), Description("Shadow color for each dynamic panel."), Bindable(true), DefaultValue(typeof(Color), "Black"), Browsable(true)]
		public virtual Color ShadowColor
		{
			get{ return( MenuCore.ShadowColor ); }
			set{ MenuCore.ShadowColor = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Appearance), Description("Distance in pixels, that shadow filter effect extends."), Bindable(true), DefaultValue(0), Browsable(true)]
		public virtual int ShadowStrength
		{
			get{ return( MenuCore.ShadowStrength ); }
			set{ MenuCore.ShadowStrength = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Appearance), Description("Direction of shadow offset in degrees."), Bindable(true), DefaultValue(135), Browsable(true)]
		public virtual int ShadowDirection
		{
			get{ return( MenuCore.ShadowDirection ); }
			set{ MenuCore.ShadowDirection = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Behavior), Description("Offset in pixels along X-axis from submenu's normal expand position."), Bindable(true), DefaultValue(0), Browsable(true)]
		public virtual int PopupOffsetX
		{
			get{ return( MenuCore.PopupOffsetX ); }
			set{ MenuCore.PopupOffsetX = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Behavior), Description("Offset in pixels along Y-axis from submenu's normal expand position."), Bindable(true), DefaultValue(0), Browsable(true)]
		public virtual int PopupOffsetY
		{
			get{ return( MenuCore.PopupOffsetY ); }
			set{ MenuCore.PopupOffsetY = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Resources), Description("Folder path where control images resources are stored. Used by assembly to store its resources referenced by client HTML."), Bindable(true), DefaultValue("/Syncfusion/Resources/ToolsWeb/Images"), Browsable(true)]
		public virtual string ImageFilesPath
		{
			get{ return( MenuCore.ImageFilesPath ); }
			set{ MenuCore.ImageFilesPath = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Resources), Description("Folder path where control script resources are stored."), Bindable(true), DefaultValue("/Syncfusion/Resources/ToolsWeb/Scripts"), Browsable(true)]
		public virtual string ScriptFilesPath
		{
			get{ return( MenuCore.ScriptFilesPath ); }
			set{ MenuCore.ScriptFilesPath = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.PanelCSSSettings), Description("CSS class of control's root HTML element."), Bindable(true), DefaultValue("menuRoot"), Browsable(true)]
		public virtual string ControlRootCSSClass
		{
			get{ return( MenuCore.ControlRootCSSClass ); }
			set{ MenuCore.ControlRootCSSClass = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.PanelCSSSettings), Description("CSS class of static panel HTML element."), Bindable(true), DefaultValue("menuStaticPanel"), Browsable(true)]
		public virtual string StaticPanelCSSClass
		{
			get{ return( MenuCore.StaticPanelCSSClass ); }
			set{ MenuCore.StaticPanelCSSClass = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.PanelCSSSettings), Description("CSS class of dynamic panel HTML element."), Bindable(true), DefaultValue("menuDynamicPanel"), Browsable(true)]
		public virtual string DynamicPanelCSSClass
		{
			get{ return( MenuCore.DynamicPanelCSSClass ); }
			set{ MenuCore.DynamicPanelCSSClass = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Behavior), Description("Number of static display levels."), Bindable(true), DefaultValue(1), Browsable(true)]
		public virtual int StaticDisplayLevels
		{
			get{ return( MenuCore.StaticDisplayLevels ); }
			set{ MenuCore.StaticDisplayLevels = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Behavior), Description("Horizontal offset of static subpanel."), Bindable(true), DefaultValue(typeof(Unit), "16px"), Browsable(true)]
		public virtual Unit StaticSubMenuIndent
		{
			get{ return( MenuCore.StaticSubMenuIndent ); }
			set{ MenuCore.StaticSubMenuIndent = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Action), Description("Client-side function to call on menu item selection."), Bindable(true), DefaultValue(""), Browsable(true)]
		public virtual string ClientSideOnItemSelect
		{
			get{ return( MenuCore.ClientSideOnItemSelect ); }
			set{ MenuCore.ClientSideOnItemSelect = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Action), Description("Client-side function to call when mouse enters menu item."), Bindable(true), DefaultValue(""), Browsable(true)]
		public virtual string ClientSideOnItemMouseOver
		{
			get{ return( MenuCore.ClientSideOnItemMouseOver ); }
			set{ MenuCore.ClientSideOnItemMouseOver = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Action), Description("Client-side function to call when mouse leaves menu item."), Bindable(true), DefaultValue(""), Browsable(true)]
		public virtual string ClientSideOnItemMouseOut
		{
			get{ return( MenuCore.ClientSideOnItemMouseOut ); }
			set{ MenuCore.ClientSideOnItemMouseOut = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Appearance), Description("Indent between item text and item shortcut."), Bindable(true), DefaultValue(typeof(Unit), "8px"), Browsable(true)]
		public virtual Unit ShortcutIndent
		{
			get{ return( MenuCore.ShortcutIndent ); }
			set{ MenuCore.ShortcutIndent = value; }
		}

		#endregion

		#region Event-Handling methods

		/// <summary>
		/// Called when item selection occurs. Raises the ItemSelect event.
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		protected virtual bool OnItemSelect( MenuCommandEventArgs e )
		{
			// Starts as true, so a selection goes ahead when nobody has subscribed to ItemSelect.
			bool bIsSelLegitimate = true;

			// Copying the event into a local means the null check and the call use the same
			// delegate even if a handler is removed in between.
			ItemSelectEventHandler devSelect = ItemSelect;
			if( null != devSelect )
			{
                // With several subscribers, a multicast delegate call returns only the last
                // handler's result, so only that handler decides whether the selection is
                // cancelled.
                bIsSelLegitimate = devSelect( this, e );
			}
			return( bIsSelLegitimate );
		}

		/// <summary>
		/// Called when item is selected. Raises the ItemCommand event and navigates to the item's URL.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnItemCommand( MenuCommandEventArgs e )
		{
			// An ItemCommand handler cannot stop navigation; only a false result from ItemSelect
			// prevents this method from being called.
			ItemCommandEventHandler devCommand = ItemCommand;
			if( null != devCommand )
			{
				devCommand( this, e );
			}

			// Runs after the handlers, so a handler that changes the item's URL or disabled state
			// affects where the redirect goes.
			NavigateItem( e.Item );
		}

		#endregion

		#region IPostBackEventHandler Members

		public virtual void RaisePostBackEvent( string sEventArgument )
		{
			// Forwards to the virtual HandlePostBackEvent so that subclasses can change postback
			// handling without reimplementing the interface.
			HandlePostBackEvent( sEventArgument );
		}

		#endregion

		#region Methods...

		public void Reset()
		{
			// Replaces the core with a new empty one but leaves the stored data source and its
			// built marker untouched. If Reset is called after OnInit has built the menu, OnLoad
			// sees the source as already built and does not rebuild, so the menu stays empty.
			EnsureMenuCore( true );
		}

		public MenuItem CreateItem()
		{
			MenuCore mcCore = MenuCore;
			// The builder is called with a null first argument; the result is null whenever the
			// node it returns is not a MenuItem.
			MenuNode mnNew = MenuBuilder.CreateItem( null, mcCore );
			return( mnNew as MenuItem );
		}

		public Menu Clone()
		{
			// The new Menu goes through the constructor's usual setup before taking over a copy of
			// this menu's state.
			Menu menuNew = new Menu();
			menuNew.AttachCore( this );
			menuNew.Templates.Copy( Templates );
			return( menuNew );
		}

		public void AttachCore( Menu menuOther )
		{
			// The other menu's core is rebuilt from its serialized string instead of being
			// assigned directly, so the two controls do not share one core instance.
			string sMenuCoreData = ConvertMenuCoreToString( menuOther.MenuCore );
			// If the string cannot be turned back into a core, ConvertMenuCoreFromString falls
			// back to an empty core.
			MenuCore mcOther = ConvertMenuCoreFromString( sMenuCoreData );
			SetMenuCoreInternal( mcOther );
			// Sharing the Site lets design-time lookups such as GetApplicationPath reach the same
			// designer services as the source menu.
			Site = menuOther.Site;
		}

		public MenuItem GetItemByID( string sID )
		{
			Syncfusion.Web.UI.WebControls.Tools.Common.IHierarchyNode ihnItem = FindItemByID( sID );
			MenuItem mniItem = ihnItem as MenuItem;
			return( mniItem );
		}

		#endregion

		#endregion

		#region Internal members

		#region Methods...

		internal string GetApplicationPath()
		{
			// Stays empty at run time or whenever no site or document service is available,
			// because a path comes only from the designer's document service.
			string sPath = string.Empty;

			ISite siSite = Site;
			if( null != siSite )
			{
				IWebFormsDocumentService wfsdDocSvc = (IWebFormsDocumentService)siSite.GetService( typeof( IWebFormsDocumentService ) );
				if( null != wfsdDocSvc )
				{
					string sURL = wfsdDocSvc.DocumentUrl;
					// Looks for the last separator of either kind, so both file paths and URLs
					// work.
					int nIdx = sURL.LastIndexOfAny( new char[]{ '\\', '/' } );
					// Keeps everything up to and including that separator: "/app/page.aspx" gives
					// "/app/". When the separator is at index 0 ("/page.aspx") or missing (-1),
					// the whole URL is returned unchanged.
					sPath = ( nIdx > 0 ) ? sURL.Substring( 0, nIdx + 1 ) : sURL;
				}
			}

			return( sPath );
		}

		internal MenuItemTemplateContainer FindMenuItemTemplateContainer( string sID )
		{
			// The key must be the combined UniqueID + "_" + TemplateID key built in
			// InstantiateTemplateContainers; any key with no container yields null.
			MenuItemTemplateContainer mitcContainer = m_htTemplateContainersCollections[sID] as MenuItemTemplateContainer;
			return( mitcContainer );
		}

		#endregion

		#endregion

		#region Non-public members

		#region Event-Handling methods

		/// <summary>
		/// Called on control's initialization. Installs postback handler.
		/// </summary>
		/// <param name="e">Event parameter.</param>
		protected override void OnInit( EventArgs e )
		{
			base.OnInit( e );

			// Asking the page for a postback reference to this control makes the page include its
			// client postback script. The client uses that script to send an item index to
			// RaisePostBackEvent.
			string sClientRef = Page.GetPostBackEventReference( this );
			// On a postback with view state enabled the tree is not built here. LoadViewState,
			// which runs after Init, supplies the saved core instead.
			if( !EnableViewState || !Page.IsPostBack )
			{
				BuildMenuDOMFromXML();
			}
		}

		/// <summary>
		/// Called on control's load.
		/// </summary>
		/// <param name="e">Event parameter.</param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// This repeats the OnInit check, so a DataSource assigned in the page's Load handler
			// before this control loads is still applied on the first request. A source already
			// built into the core is not built again.
			if( ( !EnableViewState || !Page.IsPostBack ) && m_xdDataSource != m_xdBuiltDataSource )
			{
				// The comparison is by reference. Reassigning even the same XmlDocument instance
				// through DataSource clears the built marker, so the menu is rebuilt here.
				BuildMenuDOMFromXML();
			}

			// Runs after any rebuild, so template containers are created for the final item tree.
			InstantiateTemplateContainers( Items );
		}

		protected override void OnDataBinding(EventArgs e)
		{
			// Adds nothing to the base behaviour; the menu is not built from DataBind but from
			// DataSource during OnInit and OnLoad.
			base.OnDataBinding(e);
		}

		/// <summary>
		/// Called when control is about to be rendered on client.
		/// </summary>
		/// <param name="e">Event parameter.</param>
		protected override void OnPreRender( EventArgs e )
		{
			base.OnPreRender( e );

			// Saving in PreRender captures changes that postback event handlers made earlier in
			// the request. With view state off, the menu is rebuilt from XML on every request
			// instead.
			if( EnableViewState )
			{
				string sMenuCoreData = ConvertMenuCoreToString( MenuCore );
				ViewState[ "MenuData" ] = sMenuCoreData;
			}

			// Creates the renderer and runs its pre-render step now; Render later uses the same
			// renderer.
			BeginRendering();
		}

		/// <summary>
		/// Renders control.
		/// </summary>
		/// <param name="htwOutput">HTML output stream.</param>
		protected override void Render(HtmlTextWriter htwOutput)
		{
			if( Utilities.IsDesignTime() )
			{
				// Containers are cached by key, so this second call at design time adds containers
				// only for items that do not have one yet.
				InstantiateTemplateContainers( Items );
			}

			EndRendering( htwOutput );
		}

		#endregion

		/// <summary>
		/// Called when control's state is about to be reloaded.
		/// </summary>
		/// <param name="oSavedState">Saved state.</param>
		protected override void LoadViewState(object oSavedState)
		{
			// The base call must come first so that ViewState is filled before "MenuData" is read.
			base.LoadViewState(oSavedState);

			object oData = ViewState[ "MenuData" ];
			// When nothing was saved under "MenuData", the existing core is kept.
			if( null != oData )
			{
				string sData = (string)oData;
				// Replaces the whole core, discarding any values set on the previous core earlier
				// in this request.
				MenuCore mcCore = ConvertMenuCoreFromString( sData );
				SetMenuCoreInternal( mcCore );
			}
		}

		/// <summary>
		/// Called when a postback event was received from the client.
		/// </summary>
		/// <param name="sEventArgument">Event argument.</param>
		protected virtual void HandlePostBackEvent(string sEventArgument)
		{
			// A null or empty argument does nothing.
			if( null != sEventArgument && string.Empty != sEventArgument )
			{
				// The argument is an item index. Convert.ToInt32 throws on text that is not a
				// number or is outside the int range.
				int nIdx = Convert.ToInt32( sEventArgument );
				Syncfusion.Web.UI.WebControls.Tools.Common.IHierarchyNode ihnSelItem = FindItemByIndex( nIdx );
				if( null != ihnSelItem )
				{
					// A matching node that is not a MenuItem is ignored.
					MenuItem miSelItem = ihnSelItem as MenuItem;
					if( null != miSelItem )
					{
						MenuCommandEventArgs mcmdEventArgs = new MenuCommandEventArgs( c_sCommand_SelectItem, miSelItem );
						if( OnItemSelect( mcmdEventArgs ) )
						{
							// ItemCommand gets a new args object, so fields an ItemSelect handler
							// set on the first args are not passed on.
							OnItemCommand( new MenuCommandEventArgs( c_sCommand_SelectItem, miSelItem ) );
						}
					}
				}
			}
		}

		#region Methods...

		protected Syncfusion.Web.UI.WebControls.Tools.Common.IHierarchyNode FindItemByIndex( int nIdx )
		{
			Syncfusion.Web.UI.WebControls.Tools.Common.IHierarchyDOMAccess ih_DOMAccess = MenuCore;
			// Matching is delegated to MenuNode.CompareIndexProperty; callers must handle a null
			// result when no node matches.
			Syncfusion.Web.UI.WebControls.Tools.Common.IHierarchyNode ihnItem = ih_DOMAccess.GetItemBySearchCriteria( nIdx, new Syncfusion.Web.UI.WebControls.Tools.Common.ItemPropertyCompareDelegate( MenuNode.CompareIndexProperty ) );
			return( ihnItem );
		}

		protected Syncfusion.Web.UI.WebControls.Tools.Common.IHierarchyNode FindItemByID( string sID )
		{
			Syncfusion.Web.UI.WebControls.Tools.Common.IHierarchyDOMAccess ih_DOMAccess = MenuCore;
			// Same lookup as FindItemByIndex, but GetItemByID passes an ID string and
			// MenuNode.CompareIDProperty does the matching.
			Syncfusion.Web.UI.WebControls.Tools.Common.IHierarchyNode ihnItem = ih_DOMAccess.GetItemBySearchCriteria( sID, new Syncfusion.Web.UI.WebControls.Tools.Common.ItemPropertyCompareDelegate( MenuNode.CompareIDProperty ) );
			return( ihnItem );
		}

		/// <summary>
		/// Assigns dataSource. DataSource can be either an xml file (the path to it), or an xmldocument.
		/// </summary>
		/// <param name="oDataSrc">DataSource</param>
		/// <returns>true, if the datasource is valid, false otherwise.</returns>
		protected bool SetDataSource( object oDataSrc )
		{
			bool bSetOK = false;

			if( null != oDataSrc )
			{
				XmlDocument xdDataSource = null;

				Type typeInputData = oDataSrc.GetType();
				
				// The type must match exactly: a subclass of XmlDocument is neither of the two
				// accepted types, so it is ignored and false is returned.
				if( typeof( string ) == typeInputData )
				{
					string sFile = (string)oDataSrc;
					xdDataSource = new XmlDocument();
					// With no resolver, the document does not resolve external resources such as
					// DTDs or external entities while loading.
					xdDataSource.XmlResolver = null;
					// Load throws on a missing file or malformed XML. The exception propagates and
					// the previously stored source is kept.
					xdDataSource.Load( sFile );
				}
				else if( typeof( XmlDocument ) == typeInputData )
				{
					xdDataSource = (XmlDocument)oDataSrc;
				}

				if( null != xdDataSource )
				{
					m_xdDataSource = xdDataSource;
					// Clearing the built marker makes OnLoad rebuild the menu from this document
					// on a first request.
					m_xdBuiltDataSource = null;
					bSetOK = true;
				}
			}

			return( bSetOK );
		}
		
		/// <summary>
		/// Returns datasource (which is the xmldocument that is used to construct the tree)
		/// </summary>
		/// <returns>Datasource in XML format - XMLDocument object</returns>
		protected object GetDataSource()
		{
			// Returns the stored document without refreshing it, so it can lag behind changes made
			// directly to the core.
			return( m_xdDataSource );
		}

		protected object GetUpdatedDataSource()
		{
			// Refreshes the stored document from the core before returning it; this is what the
			// DataSource getter returns.
			UpdateDataSource();
			return( GetDataSource() );
		}

		protected void UpdateDataSource()
		{
			XmlDocument xdDataSource = new XmlDocument();

			MenuBuilder mnbBuilder = new MenuBuilder();
			// The builder writes the current core into the new document it is given by reference.
			mnbBuilder.StoreToXML( MenuCore, ref xdDataSource );
			m_xdDataSource = xdDataSource;
			// Marking the snapshot as built stops OnLoad from rebuilding the core from a document
			// that was just produced from that same core.
			m_xdBuiltDataSource = xdDataSource;
		}

		private bool BuildMenuDOMFromXML()
		{
			bool bSuccess = false;

			// With no source assigned, the existing core is left alone.
			if( null != m_xdDataSource )
			{
				// Starting from a new empty core means values set on the old core before this
				// point are lost unless the XML supplies them.
				EnsureMenuCore( true );
				object oHostForBuilding = MenuCore;
				MenuBuilder mnbBuilder = new MenuBuilder();
				mnbBuilder.LoadFromXML( m_xdDataSource, ref oHostForBuilding );
				// Records which document the core now reflects; OnLoad compares against this
				// reference.
				m_xdBuiltDataSource = m_xdDataSource;
			}

			return( bSuccess );
		}

		internal static string ConvertMenuCoreToString( MenuCore mcCore )
		{
			// Produces the string that OnPreRender stores under "MenuData" in view state and that
			// AttachCore reads back.
			string sData = ControlCore.ConvertControlCoreToString( mcCore );
			return( sData );
		}
		
		internal static MenuCore ConvertMenuCoreFromString( string sData )
		{
			MenuCore mcCore = (MenuCore)ControlCore.ConvertControlCoreFromString( sData );
			// Whenever deserialization yields null, the caller gets a fresh empty core rather than
			// null.
			if( null == mcCore )
			{
				mcCore = CreateEmpty();
			}
			return( mcCore );
		}

		private void BeginRendering()
		{
			EnsureAssociatedRenderer();
			// The context comes from the renderer itself and is handed straight back to its
			// PreRender.
			Syncfusion.Web.UI.WebControls.Tools.Common.PreRenderingContext prcCtx = m_rbRenderer.PreRenderingContext;
			m_rbRenderer.PreRender( prcCtx );
		}

		private void EndRendering( HtmlTextWriter htwOutput )
		{
			EnsureAssociatedRenderer();

			RenderingContext rcCtx = m_rbRenderer.RenderingContext;
			// The writer is supplied at render time because it is only known once Render is
			// called.
			rcCtx.Output = htwOutput;

			m_rbRenderer.Render( rcCtx );

			//	Dont reuse renderer.Create new every time.
			m_rbRenderer = null;
		}

		private void EnsureAssociatedRenderer()
		{
			if( null == m_rbRenderer )
			{
				// Creates a renderer only if none is held, so Render reuses the one created during
				// PreRender.
				m_rbRenderer = GetAssociatedRenderer();
			}
		}
		
		private RendererBase GetAssociatedRenderer()
		{
			// The renderer receives this control so that it can read the menu's settings and
			// items.
			RendererBase mrRenderer = new StandardHTMLRenderer( this );
			return( mrRenderer );
		}

		protected void NavigateItem( MenuNode mnNode )
		{
			IPanelItemGenericData eeNavItem = mnNode as IPanelItemGenericData;
			// Disabled items never cause a redirect.
			if( !eeNavItem.GetDisabled() )
			{
				string sURL = eeNavItem.GetNavigateUrl();
				// An empty URL means the item has no navigation.
				if( string.Empty != sURL )
				{
					NavigateTo( sURL );
				}
			}
		}

		protected void NavigateTo( string sUrl )
		{
			string sRedirectUrl = sUrl;

			HttpContext hctx = Context;

			// A URL that starts with "?" is treated as a query on the current page: with request
			// path "/app/Default.aspx", "?tab=2" becomes "/app/Default.aspx?tab=2".
			if( sUrl.StartsWith( "?" ) )
			{
				HttpRequest hreqRequest = hctx.Request;
				sRedirectUrl = hreqRequest.Path + sUrl;
			}

			HttpResponse hrspResponse = hctx.Response;
			// Passing false does not end the response, so the rest of the page lifecycle,
			// including rendering, still runs after the redirect is set.
			hrspResponse.Redirect( sRedirectUrl, false );
		}

		protected void EnsureMenuCore()
		{
			EnsureMenuCore( false );
		}

		protected void EnsureMenuCore( bool bForceNew )
		{
			// Without force, an existing core is kept; with force, it is always replaced.
			if( bForceNew || ( null == m_mcMenuCore ) )
			{
				MenuCore mcNew = CreateCore();
				SetMenuCoreInternal( mcNew );
			}
		}

		/// <summary>
		/// Virtual so that a subclass can supply its own initial core; every forced or first
		/// creation goes through here.
		/// </summary>
		internal virtual MenuCore CreateCore()
		{
			return( CreateEmpty() );
		}

		internal static MenuCore CreateEmpty()
		{
			MenuBuilder mbBuilder = new MenuBuilder();
			MenuCore mcCore = null;
			// The builder hands back a new core that has no items.
			mbBuilder.BuildEmpty( out mcCore );
			return( mcCore );
		}

		internal void SetMenuCoreInternal( MenuCore mcOther )
		{
			m_mcMenuCore = mcOther;
			// Every path that installs a core goes through here, which keeps the core's
			// HostControl pointing at this control.
			m_mcMenuCore.HostControl = this;
		}

		#endregion

		#region Comparers...

		private bool CompareIntegerValues( object o1, object o2 )
		{
			// Unboxes both arguments as int, so any other boxed type throws InvalidCastException.
			int n1 = (int)o1;
			int n2 = (int)o2;

			return( n1 == n2 );
		}

		private bool CompareStringValues( object o1, object o2 )
		{
			string s1 = (string)o1;
			string s2 = (string)o2;

			// Compares string contents; two nulls count as equal.
			return( s1 == s2 );
		}

		#endregion
		
		#region Delegates & Events related...

		/// <summary>
		/// Handler type for ItemCommand; it returns nothing, so it cannot cancel navigation.
		/// </summary>
		public delegate void ItemCommandEventHandler( object oSender, MenuCommandEventArgs e );
		/// <summary>
		/// Handler type for ItemSelect; returning false cancels both ItemCommand and navigation.
		/// </summary>
		public delegate bool ItemSelectEventHandler( object oSender, MenuCommandEventArgs e );

		#endregion

		#region Member data

		/// <summary>
		/// Command name placed in the event args for both ItemSelect and ItemCommand.
		/// </summary>
		private const string c_sCommand_SelectItem = "SELECT";

		/// <summary>
		/// The single holder of the menu's settings and tree; it is replaced rather than mutated by
		/// Reset, rebuilds and view state restore.
		/// </summary>
		private MenuCore m_mcMenuCore;
		/// <summary>
		/// The most recently assigned or refreshed menu definition.
		/// </summary>
		private XmlDocument m_xdDataSource;
		/// <summary>
		/// The document the current core was built from or written to; OnLoad compares it by
		/// reference with m_xdDataSource.
		/// </summary>
		private XmlDocument m_xdBuiltDataSource;

		/// <summary>
		/// Lives only from PreRender to the end of Render, then is set back to null.
		/// </summary>
		private RendererBase m_rbRenderer;
		private TemplateCollection m_tcTemplates;
		/// <summary>
		/// Created per control instance, so the cache lasts one request; keyed by item UniqueID
		/// plus "_" plus TemplateID.
		/// </summary>
		private Hashtable m_htTemplateContainersCollections = new Hashtable();
		
		#endregion

		#region Instantiate template containers

		protected void InstantiateTemplateContainers( MenuNodeContainerBase mncbItems )
		{
			Syncfusion.Web.UI.WebControls.Tools.Common.ITemplateCollection itcTemplates = Templates;
			// Does nothing when no templates are defined, even if items name a TemplateID.
			if( null != itcTemplates && 0 < itcTemplates.Count )
			{
				foreach( MenuNode mnItem in mncbItems )
				{
					if( true == mnItem.HasSubmenu )
					{
						// Child submenus are handled before their parent item, so deeper items get
						// their containers first.
						InstantiateTemplateContainers( mnItem.SubMenu );
					}

					PanelItemBase pibGenericItem = mnItem as PanelItemBase;
					if( null != pibGenericItem )
					{
						// For example, an item with UniqueID "item3" and TemplateID "T1" gets the
						// key "item3_T1".
						string sTemplateCntrlCollectionCacheKeyPerMenu = pibGenericItem.UniqueID + "_" + pibGenericItem.TemplateID;
						
						//	If a container for this item's template has already been created,
						//	we won't create a new one.
						if( !m_htTemplateContainersCollections.Contains( sTemplateCntrlCollectionCacheKeyPerMenu ) )
						{
							// When no template has that ID, nothing is cached, so the same lookup
							// is tried again on the next call.
							TemplateControlBase tcbTemplateContainer = itcTemplates.Find( pibGenericItem.TemplateID );
							if( null != tcbTemplateContainer )
							{
								MenuItem miMenuItem = pibGenericItem as MenuItem;
								if( null != miMenuItem )
								{
									MenuItemTemplateContainer mitcContainer = new MenuItemTemplateContainer( miMenuItem );
									// The template's controls are created inside a container that
									// wraps the MenuItem.
									tcbTemplateContainer.Template.InstantiateIn( mitcContainer );
									// Data binding right after instantiation lets binding
									// expressions in the template read the wrapped item.
									mitcContainer.DataBind();
									// Adding the container to Controls puts it in the page's
									// control tree, so it takes part in the page lifecycle.
									Controls.Add( mitcContainer );

									m_htTemplateContainersCollections.Add( sTemplateCntrlCollectionCacheKeyPerMenu, mitcContainer );
								}
							}
						}
					}
				}
			}
		}

		#endregion

		#endregion
	}
}

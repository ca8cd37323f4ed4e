/*
 * Provides a server-side ASP.NET toolbar control whose settings live in view state and whose child
 * controls are the toolbar items. Each setting property reads and writes through GetViewStateValue
 * and SetViewStateValue, which fall back to a static defaults table indexed by EViewStateKeys, so
 * a value equal to its default is not kept in view state. Rendering is handed to an
 * HtmlRenderingManager in OnPreRender and Render. The helper objects (renderer factory, resource
 * manager, client script manager, item looks) are created lazily and handed out through
 * GetService. A postback carries an item ID as its argument, and HandlePostBackEvent records it,
 * flips toggle buttons and raises Click.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.ToolBar.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar
{
	[
    ToolboxBitmapAttribute(typeof(AssemblyInfo), "ToolboxIcons.ToolBar.bmp"), 
    DesignerAttribute(typeof(ToolBarDesigner)), 
    ToolboxDataAttribute("<{0}:ToolBar runat=server></{0}:ToolBar>"), 
    DefaultPropertyAttribute("Items")
    ]

    public class ToolBar : WebControl, IToolBarSetup, IToolBarRendering, INamingContainer, IObjectWithID, IToolBarServiceProvider, IServiceProvider, IPostBackEventHandler
	{
		#region -------------- Public Members. -----------------------------

		/// <summary>
		/// Signature of Click handlers; the ToolBarCommandEventArgs carries the clicked item as its
		/// command argument.
		/// </summary>
		public delegate void ClickEventHandler(object sender, ToolBarCommandEventArgs e);

		// Defaults.
		private static readonly object[] c_aoDefautValues =
            {
                /*ViewState Common Property.*/
				ELayout.Horizontal,
				ETextPosition.ImageOverText, EHorizontalAlign.Center,
				EVerticalAlign.Middle, EAppearanceMode.TextOnly,
				ToolBarDefaults.CustomCSS,
                
               /* Resource Specific.*/				
				ToolBarDefaults.ImageFilesPath,
				ToolBarDefaults.ScriptFilesPath,
                
               /* Related with JS Intereaction. */
				ToolBarDefaults.ImageBaseURL,
				ToolBarDefaults.ClientSideOnItemSelect,
				ToolBarDefaults.ClientSideOnItemMouseOver,
				ToolBarDefaults.ClientSideOnItemMouseOut,
				ToolBarDefaults.ControlRootCSSClass,
				ToolBarDefaults.ControlRootTableCSSClass,
                
                /* WidthRestrictionEnabled */
				ToolBarDefaults.WidthRestrictionEnabled
            
            };

		// View State Keys.

		protected enum EViewStateKeys
		{
			/// <summary>
			/// Min fixes the numbering at 0 and Layout shares that value, so the keys run from 0 to
			/// 14 and double as indices into c_aoDefautValues.
			/// </summary>
			Min = 0,

			/*ViewState Common Property.*/
			Layout = EViewStateKeys.Min,
			TextPosition,
			HorizontalAlign,
			VerticalAlign,
			AppearanceMode,
			CustomCSS,

			/* Resource Specific.*/
			ImageFilesPath,
			ScriptFilesPath,

			/* Related with JS Intereaction. */
			ImageBaseURL,
			ClientSideOnItemSelect,
			ClientSideOnItemMouseOver,
			ClientSideOnItemMouseOut,
			ControlRootCSSClass,
			ControlRootTableCSSClass,

			/* WidthRestrictionEnabled */
			WidthRestrictionEnabled,


			/// <summary>
			/// Max is one past the last real key (15) and has no entry in the defaults table.
			/// </summary>
			Max
		}



		// Multiple handler which wires up with the Click event.

		private ClickEventHandler m_clickHandler;

		#endregion
			
		#region -------------- Public Events. -----------------------------

		/// <summary>
		/// Called when toolbar item is clicked.
		/// </summary>
		[Category("ToolBar Events"),
		Bindable(true),
		Description("Called when item is clicked.")]
        public event ClickEventHandler Click
		{
			// Synchronized locks on this toolbar instance, so concurrent add and remove calls do
			// not lose handlers while the delegate chain is combined.
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.m_clickHandler += value;
			}
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.m_clickHandler -= value;
			}
		}

		#endregion

		#region -------------- Public Properties. -------------------------

        /// <summary>
        /// Enables width fix for Opera browser.
        /// </summary>
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Bindable(true)]
        [DefaultValue(false)]
        [Description("Enables width fix for Opera browser.")]
        public bool WidthRestrictionEnabled
        {
            get
            {
                // When nothing is stored, this falls back to the bool false from the defaults
                // table.
                object oValue = GetViewStateValue(EViewStateKeys.WidthRestrictionEnabled);
                return (bool)oValue;
			}
			set
			{
                // Setting false, the default, leaves nothing stored.
                SetViewStateValue(EViewStateKeys.WidthRestrictionEnabled, value);
		    }
		}
        
		/// <summary>
		/// Gets or sets ToolBar's layout.
		/// </summary>
		[CategoryEx(CategoryExAttribute.ECategory.Layout),
		Description("Get/set horizontal/vertical layout for toolbar control."),
		Bindable(true),
		DefaultValue(ELayout.Horizontal)]
		public ELayout Layout
		{
			get
			{
				// EViewStateKeys.Min has the same value as Layout (0), so this reads the Layout
				// slot and its default, Horizontal.
				object oValue = GetViewStateValue(EViewStateKeys.Min);
				return (ELayout)oValue;
			}
			set 
			{
				SetViewStateValue(EViewStateKeys.Min, value);
			}
		}

		/// <summary>
		/// Gets or sets Text Position.
		/// </summary>
		[CategoryEx(CategoryExAttribute.ECategory.Layout),
		Description("Get/set text positon for a ToolBarItem."),
		Bindable(true),
		DefaultValue(ETextPosition.ImageOverText)]
		public ETextPosition TextPosition
		{
			get
			{
				object oValue = GetViewStateValue(EViewStateKeys.TextPosition);
				return (ETextPosition)oValue;
			}
			set
			{
				// Inherit has no meaning at the toolbar level, so it is replaced by ImageOverText.
				// Because that equals the default, SetViewStateValue then stores nothing and the
				// getter returns ImageOverText.
				if (ETextPosition.Inherit == value)
					SetViewStateValue(EViewStateKeys.TextPosition, ETextPosition.ImageOverText);
                else
                    SetViewStateValue(EViewStateKeys.TextPosition, value);
            }
		}

		/// <summary>
		/// Gets or sets HorizontalAlign.
		/// </summary>
		[CategoryEx(CategoryExAttribute.ECategory.Layout),
		Description("Get/set horizontal layout for a ToolBarItem."),
		Bindable(true),
		DefaultValue(EHorizontalAlign.Center)]
		public EHorizontalAlign HorizontalAlign
		{
			get
			{
				object oValue = GetViewStateValue(EViewStateKeys.HorizontalAlign);
                return (EHorizontalAlign)oValue;
			}
			set
			{
				// Inherit becomes Center, the default, so setting Inherit and setting Center both
				// leave the key unset.
				if (EHorizontalAlign.Inherit == value)
					SetViewStateValue(EViewStateKeys.HorizontalAlign, EHorizontalAlign.Center);
				else
					SetViewStateValue(EViewStateKeys.HorizontalAlign, value);
			}
		}

		
		/// <summary>
		/// Gets or sets VerticalAlign.
		/// </summary>
		[CategoryEx(CategoryExAttribute.ECategory.Layout),
		Description(" Get/set vertical layout for a ToolBarItem."),
		Bindable(true),
		DefaultValue(EVerticalAlign.Middle)]
		public EVerticalAlign VerticalAlign
		{
			get
			{
				object oValue = GetViewStateValue(EViewStateKeys.VerticalAlign);
				return (EVerticalAlign)oValue;
			}
			set
			{
				// Inherit maps to Middle, the default, which leaves the key unset.
				if (EVerticalAlign.Inherit == value)
					SetViewStateValue(EViewStateKeys.VerticalAlign, EVerticalAlign.Middle);
                else
				    SetViewStateValue(EViewStateKeys.VerticalAlign, value);
            }
		}

		/// <summary>
		/// Gets or sets AppearanceMode.
		/// </summary>
		[CategoryEx(CategoryExAttribute.ECategory.Appearance),
		Description("Get/set appearance mode for a ToolBarItem."),
		Bindable(true),
		DefaultValue(EAppearanceMode.TextOnly)]
		public EAppearanceMode AppearanceMode
		{
			get
			{
				object oValue = GetViewStateValue(EViewStateKeys.AppearanceMode);
				return (EAppearanceMode)oValue;
			}
			set
			{
				// Inherit maps to TextOnly, the default, which leaves the key unset.
				if (EAppearanceMode.Inherit == value)
					SetViewStateValue(EViewStateKeys.AppearanceMode, EAppearanceMode.TextOnly);
                else
                    SetViewStateValue(EViewStateKeys.AppearanceMode, value);
			}
		}

		
		/// <summary>
		/// Gets or sets Custom CSS file link.
		/// 
		/// </summary>
		[CategoryEx(CategoryExAttribute.ECategory.Resources),
		Description("Custom CSS files delimited by semicolon applied to toolbar."),
		Bindable(true),
		DefaultValue(Syncfusion.Web.UI.WebControls.Tools.ToolBar.ToolBarDefaults.CustomCSS)]
		public string CustomCSS
		{
			get
			{
				// The value is a semicolon-delimited list of CSS files, as the attribute
				// describes.
				object oValue = GetViewStateValue(EViewStateKeys.CustomCSS);
				return (string)oValue;
			}
			set 
			{
				// Assigning null or an empty string leaves nothing stored, so the getter then
				// returns the default empty string and never null.
				SetViewStateValue(EViewStateKeys.CustomCSS, value);
			}
		}

		/// <summary>
		/// Gets or sets image files path. 
		/// </summary>
		[CategoryEx(CategoryExAttribute.ECategory.Resources),
		Description("Folder path where control images resources are stored. Used by assembly to store its resources referenced by client HTML."),
		Bindable(true),
		DefaultValue(ToolBarDefaults.ImageFilesPath)]
		public string ImageFilesPath
		{
			get
			{
				object oValue = GetViewStateValue(EViewStateKeys.ImageFilesPath);
				return (string)oValue;
			}
			set 
			{
				SetViewStateValue(EViewStateKeys.ImageFilesPath, value);
			}
		}

		
		/// <summary>
		/// Gets or sets script files path.
		/// </summary>
		[CategoryEx(CategoryExAttribute.ECategory.Resources),
		Description("Folder path where control script resources are stored."),
		Bindable(true),
		DefaultValue(ToolBarDefaults.ScriptFilesPath)]
		public string ScriptFilesPath
		{
			get
			{
				object oValue = GetViewStateValue(EViewStateKeys.ScriptFilesPath);
				return (string)oValue;
			}
			set 
			{
				SetViewStateValue(EViewStateKeys.ScriptFilesPath, value);
			}
		}

		/// <summary>
		/// Gets or sets Image Base URL.
		/// </summary>
		[CategoryEx(CategoryExAttribute.ECategory.ImageSettings),
		Description("Image Base URL. Specifies relative path where images used inside the control are stored."),
		Bindable(true),
		DefaultValue(ToolBarDefaults.ImageBaseURL)]
		public string ImageBaseURL
		{
			get
			{
				object oValue = GetViewStateValue(EViewStateKeys.ImageBaseURL);
				return (string)oValue;
			}
			set 
			{
				// Assigning the default "images" leaves the key unset, like any other value equal
				// to its default.
				SetViewStateValue(EViewStateKeys.ImageBaseURL, value);
			}
		}

		/// <summary>
		/// Gets or sets client-side script to be executed when the toolbar item is selected.
		/// </summary>
		[CategoryEx(CategoryExAttribute.ECategory.Action),
		Description("Client-side function to call on toolbar item selection."),
		Bindable(true),
		Browsable(true),
		DefaultValue(ToolBarDefaults.ClientSideOnItemSelect)]
		public string ClientSideOnItemSelect
		{
			get
			{
				object oValue = GetViewStateValue(EViewStateKeys.ClientSideOnItemSelect);
				return (string)oValue;
			}
			set 
			{
				SetViewStateValue(EViewStateKeys.ClientSideOnItemSelect, value);
			}
		}

		/// <summary>
		/// Gets or sets client-side script to be executed when mouse hovers over the toolbar item.
		/// </summary>
		[CategoryEx(CategoryExAttribute.ECategory.Action),
		Description("Client-side function to be called when mouse hovers over the toolbar item. This event is toolbar-wide."),
		Bindable(true),
		DefaultValue(ToolBarDefaults.ClientSideOnItemMouseOver)]
		public string ClientSideOnItemMouseOver
		{
			get
			{
				object oValue = GetViewStateValue(EViewStateKeys.ClientSideOnItemMouseOver);
				return (string)oValue;
			}
			set 
			{
				SetViewStateValue(EViewStateKeys.ClientSideOnItemMouseOver, value);
			}
		}

		/// <summary>
		/// Gets or sets client-side script to be executed when mouse leaves the toolbar item.
		/// </summary>
		[CategoryEx(CategoryExAttribute.ECategory.Action),
		Description("Client-side function to be called when mouse leaves toolbar item. This event is toolbar-wide."),
		Bindable(true),
		DefaultValue(ToolBarDefaults.ClientSideOnItemMouseOut)]
		public string ClientSideOnItemMouseOut
		{
			get
			{
				object oValue = GetViewStateValue(EViewStateKeys.ClientSideOnItemMouseOut);
				return (string)oValue;
			}
			set 
			{
				SetViewStateValue(EViewStateKeys.ClientSideOnItemMouseOut, value);
			}
		}

		/// <summary>
		/// Gets or sets Control Root CSS Class.
		/// </summary>
		[CategoryEx(CategoryExAttribute.ECategory.ToolBarCSSSettings),
		Description("CSS class of control's root HTML element."),
		Bindable(true),
		DefaultValue(ToolBarDefaults.ControlRootCSSClass)]
		public string ControlRootCSSClass
		{
			get
			{
				object oValue = GetViewStateValue(EViewStateKeys.ControlRootCSSClass);
				return (string)oValue;
			}
			set 
			{
				SetViewStateValue(EViewStateKeys.ControlRootCSSClass, value);
			}
		}

		/// <summary>
		/// Gets or sets Control Root Table CSS Class.
		/// </summary>
		[CategoryEx(CategoryExAttribute.ECategory.ToolBarCSSSettings),
		Description("CSS class of control's root HTML element."),
		Bindable(true),
		DefaultValue(ToolBarDefaults.ControlRootTableCSSClass)]
		public string ControlRootTableCSSClass
		{
			get
			{
				object oValue = GetViewStateValue(EViewStateKeys.ControlRootTableCSSClass);
				return (string)oValue;
			}
			set 
			{
				SetViewStateValue(EViewStateKeys.ControlRootTableCSSClass, value);
			}
		}

		#region -------------- CONTROLS COLLECTIONS ------------

		/// <summary>
		/// Gets collection of top-level items - active top-level items.
		/// </summary>
		[CategoryEx(CategoryExAttribute.ECategory.Behavior),
		Description("Collection of top-level items."),
		Editor(typeof(ItemCollectionEditor), typeof(System.Drawing.Design.UITypeEditor)), 
		PersistenceMode(PersistenceMode.InnerProperty)]
		public ControlCollection Items
		{
			get
			{
				// Controls is always built by CreateControlCollection as an ItemCollection, so
				// this cast yields that collection. The property type is the base
				// ControlCollection, so callers cast back to ItemCollection, as CopyFrom and
				// HandlePostBackEvent do.
				return this.Controls as ItemCollection;
			}
		}

		/// <summary>
		/// Gets collection of templates.
		/// </summary>
		[Browsable(false), 
		PersistenceMode(PersistenceMode.InnerProperty)]
		public TemplateCollection Templates
		{
			get
			{
				// The collection is created on first access, so this getter never returns null.
				if ( null == m_aTemplateCollection)
				{
					m_aTemplateCollection = new TemplateCollection();
				}		
				return m_aTemplateCollection;
			}
		}

		private TemplateCollection m_aTemplateCollection = null;

		/// <summary>
		/// Gets collection of item looks. Contains all looks except ItemLookDefault!.
		/// </summary>
		[CategoryEx(CategoryExAttribute.ECategory.Behavior),
		Description("Collection of item looks. Contains all looks except Default Item Look."), 
		Editor(typeof(ItemLookTypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
		PersistenceMode(PersistenceMode.InnerProperty)]
		public ItemLookCollection ItemLooks
		{
			get
			{
				// Like Templates, this collection is created lazily and is never returned as null.
				if (null == m_aItemLookCollection)
					m_aItemLookCollection = new ItemLookCollection();
				return m_aItemLookCollection;
			}
		}

		private ItemLookCollection m_aItemLookCollection = null;

		/// <summary>
		/// Gets <see cref="Syncfusion.Web.UI.WebControls.Tools.ToolBar.ItemLook" /> collection object.
		/// </summary>
		/// <seealso cref="Syncfusion.Web.UI.WebControls.Tools.Common.IItemLookCollection" />
		[Browsable(false),
		PersistenceMode(PersistenceMode.InnerProperty)]
		public ItemLook DefaultItemLook
		{
			get
			{
				// The default look is held by the item look collection itself, not among the looks
				// in ItemLooks. The cast with as yields null if that look is not an ItemLook.
				IItemLookCollection aItemLooks = ItemLooks;
				ItemLook defItemLook = aItemLooks.DefaultItemLook as ItemLook;
				return defItemLook;
			}
		}

		/// <summary>
		/// Gets <see cref="Syncfusion.Web.UI.WebControls.Tools.ToolBar.ItemLook" /> collection object.
		/// </summary>
		/// <seealso cref="Syncfusion.Web.UI.WebControls.Tools.Common.IItemLookCollection" />
		[Browsable(false),
		PersistenceMode(PersistenceMode.InnerProperty)]
		public ItemLook DefaultItemLookDisabled
		{
			get
			{
				IItemLookCollection aItemLooks = ItemLooks;
				ItemLook defItemLook = aItemLooks.DefaultItemLookDisabled as ItemLook;
				return defItemLook;
			}
		}

		/// <summary>
		/// Gets the selected item.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ToolBarItem SelectedItem
		{
			get
			{
				ItemCollection aItemCollection = Items as ItemCollection;
				// m_sSelectedItemID is set only by HandlePostBackEvent and is not kept in view
				// state. On requests without a toolbar postback it is the empty string, and the
				// lookup uses that.
				ToolBarItem selectedItem = aItemCollection.Find(m_sSelectedItemID) as ToolBarItem;
				return selectedItem;
			}
		}

		#endregion

		#endregion
		
		#region -------------- Protected Properties. -----------------------
		
		/// <summary>
		/// Each of these helper properties creates its object on first use and reuses it for the
		/// life of this control instance. They are virtual so a subclass can supply its own, and
		/// GetService hands them out.
		/// </summary>
		protected virtual HtmlRendererFactory HtmlRendererFactory
		{
			get
			{
				if (null == m_hrfRendererFactory)
					m_hrfRendererFactory = new HtmlRendererFactory();
                return m_hrfRendererFactory;
			}
		}
 
		protected virtual ToolBarResourceManager ToolBarResourceManger
		{
			get
			{
				// The resource manager is bound to the Page seen at first access, and later
				// accesses reuse it.
				if (null == m_tbrmResourceManager)
					m_tbrmResourceManager = new ToolBarResourceManager(this.Page );
				return m_tbrmResourceManager;
			}
		}
 
		protected virtual ToolBarClientScriptManager ToolBarClientScriptManager
		{
			get
			{
				// ClientID is captured only here, so the client script object name derived from it
				// stays fixed after the first access.
				if (null == m_tbcsmClientScriptManager)
					m_tbcsmClientScriptManager = new ToolBarClientScriptManager(this.ClientID);
				return m_tbcsmClientScriptManager;
			}
		}

		protected virtual HtmlRenderingManager HtmlRenderingManager
		{
			get
			{
				if (null == m_hrmRenderingManager)
					m_hrmRenderingManager = new HtmlRenderingManager();
				return m_hrmRenderingManager;
			}
		}

		#endregion
		
		#region -------------- Private/Protected Fields. -------------------

		/// <summary>
		/// ID of the item named by the last postback argument; it is empty until
		/// HandlePostBackEvent runs.
		/// </summary>
		private string m_sSelectedItemID = "";
		private HtmlRendererFactory m_hrfRendererFactory = null;
		private ToolBarResourceManager m_tbrmResourceManager = null;
		private ToolBarClientScriptManager m_tbcsmClientScriptManager = null;
		private HtmlRenderingManager m_hrmRenderingManager = null;

		#endregion
		
		#region -------------- Constructor. ------------------------------

        /// <summary>
        /// Constructor.
        /// </summary>
		public ToolBar() : base()
		{}

		#endregion

		#region -------------- Public Functions. ------------------------------

		/// <summary>
		/// IServiceProvider implementation permits serice query from containing toolbars.
		/// </summary>
        /// <param name="typeService">Type of service.</param>
        /// <returns>Corresponding service.</returns>
		public object GetService(Type typeService)
		{
			// Any service type not listed below yields null, so callers must check the result.
			object oService = null;
	      	
			if ( typeof(HtmlRendererFactory) == typeService )
			{				
				oService = HtmlRendererFactory;
			}
			else if ( typeof(ToolBarResourceManager) == typeService )
			{
				oService = ToolBarResourceManger;
			}
			else if ( typeof(ToolBarClientScriptManager) == typeService)
			{
				oService = ToolBarClientScriptManager;
			}
			else if ( typeof(IItemLookCollection) == typeService)
			{
				// Item looks are served only under the interface type; asking for
				// ItemLookCollection itself returns null.
				oService = ItemLooks;
			}
			return oService;
		}

	    /// <summary>
	    /// Sync method - clone of ToolBar. 
	    /// </summary>
	    /// <returns>cloned object</returns>
        public ToolBar Clone()
		{
			// The new toolbar receives its settings and collections through CopyFrom and is not
			// added to any page or parent here.
			ToolBar aToolBar = new ToolBar();
			aToolBar.CopyFrom(this);
			return aToolBar;
		}

		/// <summary>
		/// Copy from.
		/// </summary>
        /// <param name="tbSource">ToolBar.</param>
        public void CopyFrom(ToolBar tbSource)
		{
			// Each setting goes through its setter, so values equal to the defaults stay unset in
			// this toolbar's view state, just as in a fresh control.
			this.AppearanceMode = tbSource.AppearanceMode;
			CustomCSS = tbSource.CustomCSS;
			HorizontalAlign = tbSource.HorizontalAlign;
			TextPosition = tbSource.TextPosition;
			VerticalAlign = tbSource.VerticalAlign;
			ImageBaseURL = tbSource.ImageBaseURL;
			ImageFilesPath = tbSource.ImageFilesPath;
			ScriptFilesPath = tbSource.ScriptFilesPath;
			// Item looks, items and templates are copied by the CopyFrom methods of their own
			// collections.
			ItemLooks.CopyFrom(tbSource.ItemLooks);
			ItemCollection aItems = Items as ItemCollection;
			aItems.CopyFrom(tbSource.Items as ItemCollection);

			this.Templates.CopyFrom(tbSource.Templates);
			this.Layout = tbSource.Layout;
			// The copy takes the same server ID as the source.
			this.ID = tbSource.ID;

			this.ClientSideOnItemMouseOut = tbSource.ClientSideOnItemMouseOut;
			this.ClientSideOnItemMouseOver = tbSource.ClientSideOnItemMouseOver;
			this.ClientSideOnItemSelect = tbSource.ClientSideOnItemSelect; 
            this.ControlRootCSSClass = tbSource.ControlRootCSSClass;
			// The copy shares the source's site.
			this.Site = tbSource.Site;
		}

		#endregion

		#region -------------- PostBack Interface Implemntation. -----------
        /// <summary>
        /// Handles the post back event raised by the toolbar.
        /// </summary>
        /// <param name="sEventArgument">Event argument.</param>
        public void RaisePostBackEvent(string sEventArgument)
		{			
			// ASP.NET calls this when a postback targets this control; the argument is the ID of
			// the clicked item.
			HandlePostBackEvent(sEventArgument);
		}
		#endregion

		#region -------------- Helper Functions. -----------
		/// <summary>
		/// OnEvent .
		/// </summary>
        /// <param name="e">ToolBarCommandEventArgs</param>
		protected virtual void OnClick(ToolBarCommandEventArgs e)
		{
			// Copying the delegate to a local first means a handler removed on another thread
			// between the null check and the call cannot leave a null delegate to invoke.
			ClickEventHandler handler = m_clickHandler;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// OnInit override.
		/// </summary>
        /// <param name="e">EventArgs.</param>
        protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			// The returned reference is discarded. The call is made so that the page registers its
			// postback script, which this control needs to post back from the client.
			Page.GetPostBackEventReference(this);
		}

		/// <summary>
		/// Render override.
		/// </summary>
        /// <param name="hWriter">HtmlTextWriter.</param>
		protected override void Render(HtmlTextWriter hWriter)
		{
			// All markup comes from the rendering manager; this override does not call
			// base.Render.
			HtmlRenderingManager hrmRenderingManager = HtmlRenderingManager;
			hrmRenderingManager.Render(hWriter, this);
		}

		/// <summary>
		/// OnPreRender.
		/// </summary>
        /// <param name="e">EventArgs.</param>
		protected override void OnPreRender(EventArgs e)
		{
			// The rendering manager's pre-render step runs before base.OnPreRender raises the
			// PreRender event.
			HtmlRenderingManager hrmRenderingManager = this.HtmlRenderingManager;
			hrmRenderingManager.PreRender(this);

			base.OnPreRender(e);
		}

		/// <summary>
		/// CreateControlCollection.
		/// </summary>
        /// <returns>ControlCollection</returns>
		protected override ControlCollection CreateControlCollection()
		{
			// Every child added to Controls goes into an ItemCollection owned by this toolbar,
			// which Items relies on.
			return new ItemCollection(this);
		}		

		/// <summary>
		/// Gets value from ViewState if set or <see cref="Syncfusion.Web.UI.WebControls.Tools.ToolBar.ToolBarDefaults" /> otherwise.
		/// </summary>
        /// <param name="eKey">property key</param>
        /// <returns>Value associated with the key.</returns>
		protected object GetViewStateValue(EViewStateKeys eKey)
		{
			// Keys are the enum member names, so TextPosition is stored under "TextPosition". A
			// missing or null entry falls back to the default with the same index: with nothing
			// stored, VerticalAlign reads c_aoDefautValues[3], EVerticalAlign.Middle.
			object oResultValue = ViewState[eKey.ToString()];
			if (null == oResultValue)
			{
				object oDefaultValue = c_aoDefautValues[(int)eKey];
				oResultValue = oDefaultValue;
			}
            
			return oResultValue;
		}

		/// <summary>
		/// Sets value for eKey in ViewState if oValue provided - removes eKey from ViewState otherwise.
		/// </summary>
		protected void SetViewStateValue(EViewStateKeys eKey, object oValue)
		{
			// Boxed enums and strings compare by value with Equals. Setting HorizontalAlign to
			// Center matches entry 2 and stores null, while any other alignment is stored. A null
			// value also stores null, and GetViewStateValue then supplies the default again.
			object oDefaultValue = c_aoDefautValues[(int)eKey];
			bool bEqualsDef = null != oValue && oValue.Equals(oDefaultValue);
			if (null != oValue && !bEqualsDef)
				ViewState[eKey.ToString()] = oValue;
			else
				ViewState[eKey.ToString()] = null;
		}
		#endregion
		
		#region -------------- Post Back Event Handling. -----------
		/// <summary>
		/// Intercepts post back event.
		/// </summary>
        /// <param name="sEventArgument">String.</param>
        protected virtual void HandlePostBackEvent(string sEventArgument)
		{
			// The ID is recorded before the lookup so that SelectedItem reports it for the rest of
			// the request.
			m_sSelectedItemID = sEventArgument;

			ItemCollection aItemCollection = Items as ItemCollection;
			// ItemCollection.Find matches the argument against the items.
			ToolBarItem selectedItem = aItemCollection.Find(sEventArgument) as ToolBarItem;
			
			// Only toggle buttons change state: each click flips Pushed, so two clicks restore the
			// starting value.
			if (EButtonType.Toggle == selectedItem.ButtonType)
				selectedItem.Pushed = !selectedItem.Pushed;

			// Raises Click with the command name "click" and the item as the command argument,
			// which ToolBarCommandEventArgs.Item reads back.
			OnClick(new ToolBarCommandEventArgs("click", selectedItem));
		}

		#endregion
	}
}

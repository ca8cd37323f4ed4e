/*
 * Provides a server-side group bar web control built on the menu control base. It keeps its item
 * tree in a GroupbarCore, created empty by CreateCore and reached through MenuCore, and hides many
 * inherited menu properties from the designer. On load it can build items from an XML file and
 * then instantiate item templates into child controls. On pre-render it serializes the core into
 * view state, prepares renderers and registers scripts, including a startup script that builds a
 * client-side object from the control's properties. On postback, LoadViewState restores the core,
 * and RaisePostBackEvent parses an "index$parentID$type" argument to raise expand, collapse or
 * select events.
 */
namespace Syncfusion.Web.UI.WebControls.Tools
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Reflection; 
	using System.IO;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Xml;
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using Syncfusion.Documentation;
	using Syncfusion.Web.UI.WebControls.Tools;
	using Syncfusion.Web.UI.WebControls.Tools.Common;
	using Syncfusion.Web.UI.WebControls.Tools.Menus;
	using Syncfusion.Web.UI.WebControls.Tools.GroupBarEvent;
	using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Controls;
	using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Designers;
	using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Utils;
	using RendererBase = Syncfusion.Web.UI.WebControls.Tools.Menus.RendererBase;

	/// <summary> 
	/// Represents the Syncfusion's GroupBar control.
	/// </summary>
	[
		ToolboxBitmapAttribute(typeof(AssemblyInfo), "ToolboxIcons.GroupBar.bmp"),
		ToolboxData("<{0}:Groupbar runat=server></{0}:Groupbar>"),
		Designer(typeof(Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Designers.GroupBarDesigner))
	]
	public class Groupbar : Syncfusion.Web.UI.WebControls.Tools.Menus.Menu, IPostBackEventHandler
	{
		#region constants

		/// <summary>
		/// Prefix of the startup-script key; OnPreRender appends ClientID to it so that each
		/// instance on a page registers its own initialization script instead of the first one
		/// suppressing the rest.
		/// </summary>
		private readonly string InitializeGroupBarObjectScriptKey = "InitializeGroupBarObject";
		private const string DEF_SCRIPTSBLOCK0 = @"<script language=""javascript"" src=""{0}/GroupBarScript.js""></script>";

		/// <summary>
		/// Link template whose {0} placeholder OnPreRender fills with the result of
		/// GetResolvedScriptFilesPath before registering it as a script block.
		/// </summary>
		private const string DEF_SYTLEBLOCK0 = @"<link rel=""stylesheet"" href=""{0}/Groupbar_Default.css""></link>";

		internal const string ToolsVirtualDir = "/Syncfusion/Resources/ToolsWeb/";

		internal const string ScriptsDir = "Scripts/";
		#endregion

		#region Data members
		
		/// <summary>
		/// Fallback returned by GroupbarCSS while view state holds nothing under
		/// "MainContainerCss". Together with the two constants below, this means those three
		/// getters never return null.
		/// </summary>
		private const string topGroupDefaultAtrributeValue= "TopClass";
		private const string topItemDefAttributeValue = "TopItemClass";
		private const string topItemHoverDefAttributeValue = "TopItemHoverClass";

		
		/// <summary>
		/// Holds the most recent instance returned by Clone; each call to Clone overwrites it.
		/// </summary>
		private Groupbar gb;

		/// <summary>
		/// Renderer chosen by GetAssociatedRenderer from the core's group type. It is set in
		/// OnPreRender, or lazily in Render, and supplies the pre-rendering and rendering contexts.
		/// </summary>
		private RendererBase pnl;
		/// <summary>
		/// Group bar renderer created for this control in OnPreRender, and again at design time in
		/// Render. It performs the actual PreRender and Render work using the contexts taken from
		/// pnl.
		/// </summary>
		private GroupBarRendererBase pl;
		
		// create template collection
		private TemplateCollection gTemplates;
		
		// Hashtable to hold the HiddenTemplates objects with key = id of the GroupBarItem

		private Hashtable tempCollectionHashTable = new Hashtable();

		// String to hold the id of the control
		private string ctrlID = "";

        /// <summary>
        /// Static, so a single collection is shared by every instance of the control across all
        /// requests.
        /// </summary>
        public static ItemLookCollection gItemLookCollection;

		//SlideType property areused to specify the  type of slides for expand and collapse action
		private GBSlideType expandType  ;
		/// <summary>
		/// Backing fields for CollapseSlideType, ExpandSlideType and Splitter live only in fields,
		/// not view state, so they revert on each request unless markup or code sets them again.
		/// </summary>
		private GBSlideType collapseType ;
		private SplitterType spType ;

		// unique ID for controlling the postback process
		private string _storeExpParentID;
		/// <summary>
		/// Filled from the first segment of the postback argument, or restored from view state key
		/// "IndexKey" in LoadViewState.
		/// </summary>
		private int _storeItemIdx;
		/// <summary>
		/// Set to true by both LoadViewState and RaisePostBackEvent; nothing shown resets it to
		/// false.
		/// </summary>
		private bool _pbkOccured = false;
		private bool _expSinglePath = false;
		/// <summary>
		/// Path handed to XmlDocument.Load in OnLoad on a first request, or on every request when
		/// view state is off.
		/// </summary>
		private string _xmlPath;
		private bool _postBack = false;
		private int _defItemSpacing = 0;
	
		/// <summary>
		/// Sub-item CSS names are plain fields, so unlike GroupbarCSS they are not kept across
		/// postbacks.
		/// </summary>
		private string _subItemHoverCss ;
		private string _subItemCss ;

		//EventHandlers

		private string _bfClientGroupItemExpanded = null;
		/// <summary>
		/// Client handler strings like this one are written into the startup script only when
		/// non-null, each as a quoted string assigned to the client object.
		/// </summary>
		private string _afClientGroupItemExpanded = null;
		private string _bfClientGroupItemCollapsed = null;
		private string _afClientGroupItemCollapsed = null;
		private string _bfClientGroupItemClicked = null;
		private string _afClientGroupItemClicked = null;
		private string _clientMouseOver = null;
		private string _clientMouseOut = null;


		#endregion

	
		#region Hidden Base Properties 

		/// <summary>
		/// Each override in this region only forwards to the base menu property. The attributes
		/// hide it from the property grid, and where Hidden is given they also stop the designer
		/// from persisting it into markup.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		]
		public override string ClientSideOnItemMouseOut
		{
			get
			{
				return base.ClientSideOnItemMouseOut;
			}
			set
			{
				base.ClientSideOnItemMouseOut = value;
			}
		}

		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		]
		public override string ClientSideOnItemMouseOver
		{
			get
			{
				return base.ClientSideOnItemMouseOver;
			}
			set
			{
				base.ClientSideOnItemMouseOver = value;
			}
		}

		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		]
		public override string ClientSideOnItemSelect
		{
			get
			{
				return base.ClientSideOnItemSelect;
			}
			set
			{
				base.ClientSideOnItemSelect = value;
			}
		}


		
		/// <summary>
		/// Read-only override that only hides the inherited context from the designer; the value
		/// still comes from the base.
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		protected override HttpContext Context
		{
			get
			{
				return base.Context;
			}
		}

		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		]
		public override string ContextControlID
		{
			get
			{
				return base.ContextControlID;
			}
			set
			{
				base.ContextControlID = value;
			}
		}

		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public override EContextMenuType  ContextMenu
		{
			get
			{
				return base.ContextMenu;
			}
			set
			{
				base.ContextMenu = value;
			}
		}

		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		]
		public override string CustomCSS
		{
			get
			{
				return base.CustomCSS;
			}
			set
			{
				base.CustomCSS = value;
			}
		}

		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		]
		public override string ScrollDownLook
		{
			get
			{
				return base.ScrollDownLook;
			}
			set
			{
				base.ScrollDownLook = value;
			}
		}

		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public override Unit DefaultHeight
		{
			get
			{
				return base.DefaultHeight;
			}
			set
			{
				base.DefaultHeight = value;
			}
		}

		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		]
		public override object DataSource
		{
			get
			{
				return base.DataSource;
			}
			set
			{
				base.DataSource = value;
			}
		}

		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public override Syncfusion.Web.UI.WebControls.Tools.Menus.ItemLook DefaultItemLook
		{
			get
			{
				return base.DefaultItemLook;
			}
			set
			{
				base.DefaultItemLook = value;
			}
		}

		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		]
		public override string PopupsScrollDownImage
		{
			get
			{
				return base.PopupsScrollDownImage;
			}
			set
			{
				base.PopupsScrollDownImage =  value;
			}
		}

		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public override string PopupsScrollDownImageHover
		{
			get
			{
				return base.PopupsScrollDownImageHover;
			}
			set
			{
				base.PopupsScrollDownImageHover = value;
			}
		}

		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public override bool ScrollingEnabled
		{
			get
			{
				return base.ScrollingEnabled;
			}
			set
			{
				base.ScrollingEnabled= value;
			}
		}

		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		]
		public override string ScrollUpLook
		{
			get
			{
				return base.ScrollUpLook;
			}
			set
			{
				base.ScrollUpLook = value;
			}
		}

		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		]
		public override Color ShadowColor
		{
			get
			{
				return base.ShadowColor;
			}
			set
			{
				base.ShadowColor = value;
			}
		}

		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public override int ShadowDirection
		{
			get
			{
				return base.ShadowDirection;
			}
			set
			{
				base.ShadowDirection = value;
			}
		}

		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public override int ShadowStrength
		{
			get
			{
				return base.ShadowStrength;
			}
			set
			{
				base.ShadowStrength = value;
			}
		}

		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		]
		public override ERightToLeft RightToLeft
		{
			get
			{
				return base.RightToLeft;
			}
			set
			{
				base.RightToLeft = value;
			}
		}

		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public override Unit ShortcutIndent
		{
			get
			{
				return base.ShortcutIndent;
			}
			set
			{
				base.ShortcutIndent = value;
			}
		}

		/// <summary>
		/// From here on, the overrides carry only Browsable(false), so a value set in code can
		/// still be persisted by the designer.
		/// </summary>
		[
		Browsable(false),
		]
		public override PanelSlideType CollapseType
		{
			get
			{
				return base.CollapseType;
			}
			set
			{
				base.CollapseType = value;
			}
		}

		[
		Browsable(false),
		]
		public override EMenuPanelLayout Layout
		{
			get
			{
				return base.Layout;
			}
			set
			{
				base.Layout = value;
			}
		}

		[
		Browsable(false),
		]
		public override string PopupsScrollUpImage
		{
			get
			{
				return base.PopupsScrollUpImage;
			}
			set
			{
				base.PopupsScrollUpImage = value;
			}
		}

		[
		Browsable(false),
		]
		public override string PopupsScrollUpImageHover
		{
			get
			{
				return base.PopupsScrollUpImageHover;
			}
			set
			{
				base.PopupsScrollUpImageHover = value;
			}
		}

		[
		Browsable(false),
		]
		public override string ImageArrow
		{
			get
			{
				return base.ImageArrow ;
			}
			set
			{
				base.ImageArrow = value;
			}
		}
	
		[
		Browsable(false),
		]
		public override string ImageBaseURL
		{
			get
			{
				return base.ImageBaseURL;
			}
			set
			{
				base.ImageBaseURL = value;
			}
		}

		[
		Browsable(false),
		]
		public override string ImageCheck
		{
			get
			{
				return base.ImageCheck;
			}
			set
			{
				base.ImageCheck = value;
			}
		}

		[
		Browsable(false),
		]
		public override string ImageFilesPath
		{
			get
			{
				return base.ImageFilesPath;
			}
			set
			{
				base.ImageFilesPath = value;
			}
		}

		[
		Browsable(false),
		]
		public override string ScriptFilesPath
		{
			get
			{
				return base.ScriptFilesPath;
			}
			set
			{
				base.ScriptFilesPath = value;
			}
		}

		[
		Browsable(false),
		]
		public override int StaticDisplayLevels
		{
			get
			{
				return base.StaticDisplayLevels;
			}
			set
			{
				base.StaticDisplayLevels = value;
			}
		}

		[
		Browsable(false),
		]
		public override string StaticPanelCSSClass
		{
			get
			{
				return base.StaticPanelCSSClass;
			}
			set
			{
				base.StaticPanelCSSClass = value;
			}
		}

		[
		Browsable(false),
		]
		public override Unit StaticSubMenuIndent
		{
			get
			{
				return base.StaticSubMenuIndent;
			}
			set
			{
				base.StaticSubMenuIndent = value;
			}
		}

		[
		Browsable(false),
		]
		public override int PopupOffsetX
		{
			get
			{
				return base.PopupOffsetX;
			}
			set
			{
				base.PopupOffsetX = value;
			}
		}

		[
		Browsable(false),
		]
		public override int PopupOffsetY
		{
			get
			{
				return base.PopupOffsetY;
			}
			set
			{
				base.PopupOffsetY = value;
			}
		}

		

	
		[
		Browsable(false),
		]
		public override bool ExpandOnClick
		{
			get
			{
				return base.ExpandOnClick;
			}
			set
			{
				base.ExpandOnClick = value;
			}
		}

		[
		Browsable(false),
		]
		public override int ExpandDelay
		{
			get
			{
				return base.ExpandDelay;
			}
			set
			{
				base.ExpandDelay = value;
			}
		}

		[
		Browsable(false),
		]
		public override Syncfusion.Web.UI.PanelSlideType ExpandType
		{
			get
			{
				return base.ExpandType;
			}
			set
			{
				base.ExpandType = value;
			}
		}

		[
		Browsable(false),
		]
		public override bool CollapseCascaded
		{
			get
			{
				return base.CollapseCascaded;
			}
			set
			{
				base.CollapseCascaded = value;
			}
		}

		[
		Browsable(false),
		]
		public override int CollapseDelay
		{
			get
			{
				return base.CollapseDelay;
			}
			set
			{
				base.CollapseDelay = value;
			}
		}

		[
		Browsable(false),
		]
		public override string ControlRootCSSClass
		{
			get
			{
				return base.ControlRootCSSClass;
			}
			set
			{
				base.ControlRootCSSClass = value;
			}
		}

		[
		Browsable(false),
		]
		public override string DynamicPanelCSSClass
		{
			get
			{
				return base.DynamicPanelCSSClass;
			}
			set
			{
				base.DynamicPanelCSSClass = value;
			}
		}


		/// <summary>
		/// Hides the base tree root with the root held by the group bar core, so internal callers
		/// walk the group bar's own items.
		/// </summary>
		internal new MenuNode MenuTreeRoot
		{
			get
			{
				return GroupbarCore.TreeRoot;
			}
		}

		/// <summary>
		/// The animation properties are re-exposed in the property grid. CreateGroupScript emits
		/// their durations only when nonzero, and emits their transitions and the base ExpandType
		/// and CollapseType values by enum name.
		/// </summary>
		[
		Category("Animation"),
		Description("The duration of the collapse animation, in milliseconds"),
		]
		public override int CollapseDuration
		{
			get
			{
				return base.CollapseDuration;
			}
			set
			{
				base.CollapseDuration = value;
			}
		}
		
		
	

		[
		Category("Animation"),
		Description("The visual effect applied during menu collapse"),
		]
		public override TransitionFilter CollapseTransition
		{
			get
			{
				return base.CollapseTransition;
			}
			set
			{
				base.CollapseTransition = value;
			}
		}

		[
		Description("Specifies the duration of the expand animation, in milliseconds"),
		Category("Animation"),
		]
		public override int ExpandDuration
		{
			get
			{
				return base.ExpandDuration;
			}
			set
			{
				base.ExpandDuration = value;
			}
		}

		[
		Description("The visual effect applied during menu expand"),
		Category("Animation"),
		]
		public override TransitionFilter ExpandTransition
		{
			get
			{
				return base.ExpandTransition;
			}
			set
			{
				base.ExpandTransition = value;
			}
		}

		#endregion

		[
		PersistenceMode(PersistenceMode.InnerProperty),
		Browsable(false),
		]
		public GroupBarControl.Styles.GroupBarItemLook DefaultGroupItemLook
		{
			get
			{
				// Uses an "as" cast, so this returns null whenever the collection's default look
				// is not a GroupBarItemLook.
				return  ((IItemLookCollection) this.ItemLooks).DefaultItemLook as GroupBarControl.Styles.GroupBarItemLook;
			}
		}

		[
		PersistenceMode(PersistenceMode.InnerProperty),
		Browsable(false),	
		]
		public GroupBarControl.Styles.GroupBarItemLook DefaultGroupItemLookDisabled
		{
			get
			{
				// As above, null unless the disabled default look is a GroupBarItemLook.
				return ((IItemLookCollection) this.ItemLooks).DefaultItemLookDisabled as GroupBarControl.Styles.GroupBarItemLook;
			}
		}


		[
		PersistenceMode(PersistenceMode.InnerProperty),
		Browsable(false),	
		]
		public override ItemLookCollection ItemLooks
		{
			get
			{
				// Looks come from the core, so they travel with it through the "GroupData" view
				// state string.
				return GroupbarCore.ItemLookCollection;	
			}
		}

		/// <summary>
		/// Get / Set the CSSClass name for the Top Group.
		/// </summary>
        [ 
		Category("GroupBar Appearance"),
        Description("Custom style applied for the control")
		]
		public string GroupbarCSS
		{
			get
			{
				// Reads view state key "MainContainerCss"; with nothing stored, the getter returns
				// "TopClass".
				Object groupbarCSS = this.ViewState["MainContainerCss"];
		
				if(groupbarCSS != null)
					return (string)groupbarCSS;
				else
					return topGroupDefaultAtrributeValue;
			}

			set
			{
				// Storing null removes the effective override, because the getter then falls back
				// to the default class name.
				this.ViewState["MainContainerCss"] = value;
			}
		}

		/// <summary>
		/// Get/Set the TopLevel Group Item CSS Class Name.
		/// </summary>
		[		
		Browsable(false),
		]
		public string TopItemCSS
		{
			get
			{
				// Same pattern as GroupbarCSS, under key "TopItemCss" with default "TopItemClass".
				Object topItemCSS = this.ViewState["TopItemCss"];
		
				if(topItemCSS != null)
					return (string)topItemCSS;
				else
					return topItemDefAttributeValue;

			}

			set
			{
				this.ViewState["TopItemCss"] = value;
			}
		}

		/// <summary>
		/// Get/Set the TopLvel Group Item Hover CSS Class Name.
		/// </summary>
		[		
		Browsable(false),
		]
		public string TopItemHoverCSS
		{
			get
			{
				// Same pattern, under key "TopItemHoverCss" with default "TopItemHoverClass".
				Object topItemHoverCSS = this.ViewState["TopItemHoverCss"];
		
				if(topItemHoverCSS != null)
					return (string)topItemHoverCSS;
				else
					return topItemHoverDefAttributeValue;
			}

			set
			{
				this.ViewState["TopItemHoverCss"] = value;
			}
		}


		[ 
		Category("GroupBar Appearance"),
		Description("Style applied for the Level2Group")
		]
		public string Level2CSS
		{
			get
			{
				// Unlike the other CSS getters this has no default and returns null when unset, so
				// CreateGroupScript skips the Level2Css line.
				Object level2CSS = this.ViewState["Level2ItemCss"];
		
				if(level2CSS != null)
					return (string)level2CSS;
				else
					return null;
			}

			set
			{
				this.ViewState["Level2ItemCss"] = value;
			}
		}

		[		
		Browsable(false),
		]
		public string SubItemHoverCSS
		{
			get
			{
				return _subItemHoverCss;
			}

			set
			{
				_subItemHoverCss = value;
			}
		}

		[		
		Browsable(false),
		]
		public string SubItemCSS
		{
			get
			{
				return _subItemCss;
			}

			set
			{
				_subItemCss = value;
			}
		}
	
	

		/// <summary>
		/// Gets the collection of templates associated with this control.
		/// </summary>	
		[		
		Browsable(false),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Syncfusion.Web.UI.WebControls.Tools.Common.TemplateCollection Templates
		{
			get
			{
				// Created lazily, so callers such as Clone and InstantiateTemplate never receive
				// null.
				if (gTemplates == null)
				{
					gTemplates = new TemplateCollection();
				}
				return gTemplates;
			}
		}


		public override MenuNodeContainerBase Items
		{
			get
			{
				// Items is the core's tree root. Because of the "as" cast, it is null if that root
				// is not a MenuNodeContainerBase, and callers such as CreateGroupScript and OnLoad
				// would then fail.
				MenuNode mn = GroupbarCore.TreeRoot ;
				MenuNodeContainerBase items = mn as MenuNodeContainerBase ;
				return items;
			}
		}

		
		
		/// <summary>
		 /// Get the type of Splitter to be used on Resize.
		 /// </summary>
		[
		Category("Animation"),
		DefaultValue(SplitterType.None)
		]
		public SplitterType Splitter
		{
			get
			{
				return this.spType;
			}

			set
			{
				this.spType = value;
			}

		}
		
		  /// <summary>
		  /// Get the type of Slide to be applided on Expand.
		  /// </summary>
		[
		Description("Sets the type of slide effect to be used on expand "),
		Category("Animation"),
		DefaultValue(GBSlideType.None)
		]
		public GBSlideType ExpandSlideType
		{
			get
			{
				return this.expandType;
			}

			set
			{
				this.expandType = value;
			}
		}


		/// <summary>
		/// Get the type of Slide to be applided on Collapse.
		/// </summary>
		[
		Category("Animation"),
		Description("Sets the type of slide effect to be used on collapse"),
		DefaultValue(GBSlideType.None)
		]
		public GBSlideType CollapseSlideType
		{
			get
			{
				return this.collapseType;
			}

			set
			{
				this.collapseType = value;
			}
		}

		/// <summary>
		/// Gets or sets whether to expand only a item, at a time.
		/// </summary>
		[
		Description("Expands only a single group item, at a time"),
		DefaultValue("false"),
		]
		public bool ExpandSinglePath
		{
			get
			{
				// When true, CreateGroupScript emits ExpandSingleFullPath; the bool is
				// concatenated, so the client receives the string 'True'.
				return _expSinglePath;
			}

			set
			{
				this._expSinglePath = value;
			}
		}

		/// <summary>
		/// Gets or sets the SiteMap Xml document path
		/// </summary>
		[
		Description("Path of the Xml file to be binded with the control")
		]
		public string SiteMapXml
		{
			get
			{
				return _xmlPath;
			}

			set
			{
				this._xmlPath = value;
			}
		}

		/// <summary>
		/// Fires the PostBack on Item Select action.
		/// </summary>
		[
		Description("Performs a postback on item select"),
		DefaultValue("false"),
		]
		public bool AutoPostBackOnSelect
		{
			get
			{
				// When true, the script gets OnAutoPostBack = 'True'; when false, the line is
				// omitted entirely.
				return _postBack;
			}

			set
			{
				this._postBack = value;
			}
		}

		/// <summary>
		/// Gets / Sets the spacing between the toplevel items.
		/// </summary>
		[
		Description("Sets the spacing between the toplevel items")
		]
		public int DefaultTopItemSpacing
		{
			get
			{
				return _defItemSpacing;
			}

			set
			{
				this._defItemSpacing = value;
			}
		}

		#region GroupBarEventHandlers

		/// <summary>
		/// Represents the method that will handle the ItemSelect event of a Groupbar.
		/// </summary>
		public delegate bool GroupItemSelectEventHandler(object sender, GroupBarEvent.GroupBarCommandEventArgs e);

		/// <summary>
		/// Represents the method that will handle the ItemSelect event of a Groupbar.
		/// </summary>
		public delegate void GroupItemCommandEventHandler(object sender, GroupBarEvent.GroupBarCommandEventArgs e);

		/// <summary>
		/// Represents the method that will handle the ItemExpand event of a Groupbar.
		/// </summary>
		public delegate bool GroupItemExpandEventHandler(object sender, GroupBarEvent.GroupBarCommandEventArgs e);

		/// <summary>
		/// Represents the method that will handle the ItemCollpase event of a Groupbar.
		/// </summary>
		public delegate bool GroupItemCollapseEventHandler(object sender, GroupBarEvent.GroupBarCommandEventArgs e);

		#endregion

		#region GroupBarEvents

		/// <summary>
		/// Occurs when the Groupbar is Item Select.
		/// </summary>   
		[	
		Category("GroupBar Events"),
		Bindable(true)
		]
		public event GroupItemSelectEventHandler GroupItemSelect;

		/// <summary>
		/// Occurs when the Groupbar is Item Command.
		/// </summary>
		[		
		Bindable(true),	
		Category("GroupBar Events")
		]
		public event GroupItemCommandEventHandler GroupItemCommand;

		/// <summary>
		/// Occurs when the Groupbar Item Expand.
		/// </summary>
		[
		Bindable(true),
		Category("GroupBar Events")
		]
		public event GroupItemExpandEventHandler GroupItemExpand;

		/// <summary>
		/// Occurs when the Groupbar Item Collapse.
		/// </summary>
		[
		Bindable(true),
		Category("GroupBar Events")
		]
		public event GroupItemCollapseEventHandler GroupItemCollapse;
		#endregion


		#region Group events and invokers

		/// <summary>
		/// Invokes the ItemExpand event.
		/// </summary>
		/// <param name="e">An <see cref="GroupBarEvent.GroupBarCommandEventArgs"/> that contains the event data.</param>
		protected bool OnGroupItemExpand(GroupBarEvent.GroupBarCommandEventArgs e) 
		{
			// Returns false when nobody is subscribed. With several subscribers, the multicast
			// call returns only the last handler's result, and that single value decides whether
			// GroupItemCommand follows.
			bool result = false;
			GroupItemExpandEventHandler handler = GroupItemExpand;
			if(handler!=null) 
				result = handler(this, e);
			return result;
		}

		/// <summary>
		/// Invokes the ItemCollapse event.
		/// </summary>
		/// <param name="e">An <see cref="GroupBarEvent.GroupBarCommandEventArgs"/> that contains the event data.</param>
		protected bool OnGroupItemCollapse(GroupBarEvent.GroupBarCommandEventArgs e) 
		{
			// Same contract as OnGroupItemExpand: false without subscribers, otherwise the last
			// handler's return value.
			bool result = false;
			GroupItemCollapseEventHandler handler = GroupItemCollapse;
			if(handler!=null) 
				result = handler(this, e);
			return result;
		}


		/// <summary>
		/// OnGroupItemSelect is called on item select.
		/// </summary>
		/// <param name="e">An <see cref="GroupBarEvent.GroupBarCommandEventArgs"/> that contains the event data.</param>
		protected bool OnGroupItemSelect(GroupBarEvent.GroupBarCommandEventArgs e) 
		{ 
			// Same contract for selection: false without subscribers, otherwise the last handler's
			// return value.
			bool result = false;
			GroupItemSelectEventHandler handler = GroupItemSelect;
			if(handler != null) 
				result = handler(this, e);
			return result;
		}
		#endregion

		#region Methods

		/// <summary>
		/// OnGroupItemCommand is called on item command.
		/// </summary>
		/// <param name="e">An <see cref="GroupBarEvent.GroupBarCommandEventArgs"/> that contains the event data.</param>
		protected void OnGroupItemCommand(GroupBarEvent.GroupBarCommandEventArgs e) 
		{ 
			// The delegate is copied to a local before the null check, so an unsubscribe between
			// the check and the call cannot leave a null reference.
			GroupItemCommandEventHandler handler = GroupItemCommand;
			if(handler!=null) 
				handler(this, e);
		}

		#endregion

		/// <summary>
		/// Gets / Sets the ParentID from ClientSide
		/// </summary>
		[ 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)	
		]
		public string StoreExpandedParentID
		{
			get
			{
				// Set from the second postback argument segment, and in LoadViewState from the
				// posted "gbItemsHidden" field; null if that field was not posted.
				return _storeExpParentID;
			}

			set
			{
				this._storeExpParentID = value;
			}
		}

		/// <summary>
		/// Gets / Sets the Index of the item Clentside
		/// </summary>
		[ 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)	
		]
		public int StoreItemIndex
		{
			get
			{
				// Zero until a postback argument or the "IndexKey" view state entry supplies a
				// value.
				return _storeItemIdx;
			}

			set
			{
				this._storeItemIdx = value;
			}
		}

		/// <summary>
		/// Gets / Set whether the control IsPostBack
		/// </summary>
		[ 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)	
		]
		public bool IsPostBackOccured
		{
			get
			{
				return this._pbkOccured;
			}
			set
			{
				this._pbkOccured = value;
			}
		}

	/// <summary>
	/// Gets or sets the id of the GroupBar
	/// </summary>
	[ 
	DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
	Browsable(false)	
	]
	public string GroupID
	{
		get
		{
			// Read-only; it always reflects the current ClientID, the same value OnPreRender uses
			// to name the client object.
			return this.ClientID;
		}
	}

		//Event Handlers
		
	[
	Category("ClientSide Action"),
	Description("Fires Client-Side Handler before item expand")
	]
	public string BeforeClientGroupItemExpanded
	{
		get
		{
			return _bfClientGroupItemExpanded;
		}
		set 
		{
			_bfClientGroupItemExpanded = value;
		}   
	}
		
	[
	Category("ClientSide Action"),
	Description("Fires Client-Side Handler after item expand")
	]
	public string AfterClientGroupItemExpanded
	{
		get
		{
			return _afClientGroupItemExpanded;
		}
		set 
		{
			_afClientGroupItemExpanded = value;
		}   
	}
		
	[
	Category("ClientSide Action"),		
	Description("Fires Client-Side Handler before item collapse")
	]
	public string BeforeClientGroupItemCollapsed
	{
		get
		{
			return _bfClientGroupItemCollapsed;
		}
		set 
		{
			_bfClientGroupItemCollapsed = value;
		}   
	}
		
	[
	Category("ClientSide Action"),	
	Description("Fires Client-Side Handler after item collapse")
	]
	public string AfterClientGroupItemCollapsed
	{
		get
		{
			return _afClientGroupItemCollapsed;
		}
		set 
		{
			_afClientGroupItemCollapsed = value;
		}   
	}
		
	[
	Category("ClientSide Action"),	
	Description("Fires Client-Side Handler before item click")
	]
	public string BeforeClientGroupItemClicked
	{
		get
		{
			return _bfClientGroupItemClicked;
		}
		set 
		{
			_bfClientGroupItemClicked = value;
		}   
	}
		
	[
	Category("ClientSide Action"),
	Description("Fires Client-Side Handler after item clicked")
	]
	public string AfterClientGroupItemClicked
	{
		get
		{
			return _afClientGroupItemClicked;
		}
		set 
		{
			_afClientGroupItemClicked = value;
		}   
	}
		
		
		
	[
	Category("ClientSide Action"),
	Description("Fires Client-Side Handler on MouseOver")
	]
	public string ClientMouseOver
	{
		get
		{
			return _clientMouseOver;
		}
		set 
		{
			_clientMouseOver = value;
		}   
	}
		
	[
	Category("ClientSide Action"),
	Description("Fires Client-Side Handler on MouseOut.")
	]
	public string ClientMouseOut
	{
		get
		{
			return _clientMouseOut;
		}
		set 
		{
			_clientMouseOut = value;
		}   
	}


		#region 	Group Event Helpers
		/// <summary>
		/// Event Handler that fires on PostBack.
		/// </summary>
		/// <param name="sEventArgument"></param>
		public void RaisePostBackEvent(string sEventArgument) 
		{		
			// Splits the argument on '$'. For example, "3$p1$Expanded" gives index 3, parent "p1"
			// and type "Expanded". At least two segments are required: a single segment throws
			// IndexOutOfRangeException, and a non-numeric first segment throws FormatException.
			string[] eventArgs = sEventArgument.Split('$');
			IsPostBackOccured = true;
			StoreItemIndex = Convert.ToInt32(eventArgs[0]);
			// Kept as a string in view state so that LoadViewState can restore StoreItemIndex on
			// later postbacks.
			this.ViewState["IndexKey"] = eventArgs[0];
			StoreExpandedParentID = eventArgs[1];

			// The type segment is optional; "3$p1" passes null, which PostBackEventHandler treats
			// as a selection.
			if (eventArgs.Length >= 3)
				PostBackEventHandler(eventArgs[0],eventArgs[2]);
			else
				PostBackEventHandler(eventArgs[0],null);
		}

		/// <summary>
		/// Raises the group item events for a postback.
		/// </summary>
		/// <param name="arg"></param>
		/// <param name="type"></param>
		private void PostBackEventHandler(string arg, string type)
		{
			// An empty or null index raises nothing.
			if (arg != null && arg != string.Empty)
			{
				int itemIndex = Convert.ToInt32(arg);

				// If no item has this index, or the found node is not a GroupBarItem, no event is
				// raised.
				IHierarchyNode ihn = this.FindItemByIndex(itemIndex);

				if (ihn != null)
				{
					GroupBarItem grpBarItem = ihn as GroupBarItem;

					if (grpBarItem != null)
					{
						// Every event kind uses the command name "SELECT"; only the type string
						// decides which event fires.
						GroupBarEvent.GroupBarCommandEventArgs groupBarCommandEventArgs  = new GroupBarEvent.GroupBarCommandEventArgs("SELECT", grpBarItem);

						// The comparison is exact and case-sensitive, so "expanded" or any unknown
						// type falls through to the select branch.
						if (type == "Expanded")
						{
							// GroupItemCommand fires only when the specific handler returns true,
							// and it receives a fresh args object rather than the one the first
							// handler may have changed.
							if (OnGroupItemExpand(groupBarCommandEventArgs))
								OnGroupItemCommand(new GroupBarEvent.GroupBarCommandEventArgs("SELECT", grpBarItem));
						}
						else if (type == "Collapsed")
						{
							if (OnGroupItemCollapse(groupBarCommandEventArgs))
								OnGroupItemCommand(new GroupBarEvent.GroupBarCommandEventArgs("SELECT", grpBarItem));
						}
						else
						{
							if (OnGroupItemSelect(groupBarCommandEventArgs))
								OnGroupItemCommand(new GroupBarEvent.GroupBarCommandEventArgs("SELECT", grpBarItem));
						}
					}
				}
			}
		}
		#endregion

#region Load Groupbar From XML

		/// <summary>
		/// BuildGroupbar from Xml.
		/// </summary>
		/// <param name="xmlPath"></param>
		private void BuildGroupBarFromXML(string xmlPath)
		{
			XmlDocument XmlDoc = new XmlDocument();
			// With no resolver, the document does not fetch external resources such as DTDs
			// referenced by the file.
			XmlDoc.XmlResolver = null;
			// Load throws if the path cannot be read or the XML is malformed, and the exception
			// propagates out of OnLoad.
			XmlDoc.Load(xmlPath);

			// Only element children of the root become top-level items; comments, text and other
			// node types are skipped.
			foreach (XmlNode xNode in XmlDoc.DocumentElement.ChildNodes)
			{
				if (xNode.NodeType == XmlNodeType.Element)
				{
					GroupBarItem grpItem = new GroupBarItem();

					foreach (XmlAttribute node in xNode.Attributes)
					{
						// Attribute names are matched case-sensitively; other attributes are
						// ignored.
						if (node.Name == "Text")
							grpItem.Text = node.Value;

						// Only the presence of the attribute matters, so Expanded="false" still
						// expands the item.
						if (node.Name == "Expanded")
							grpItem.Expanded = true; 
					}
					
					// Only one level of children is read; LoadXmlChildNodes does not recurse, so
					// deeper elements are dropped.
					if (xNode.HasChildNodes)
						LoadXmlChildNodes(xNode, grpItem);
					// Items are appended, so calling this twice on one instance duplicates every
					// group.
					this.Items.AddItem(grpItem);
				}	
			}
		}


		/// <summary>
		/// Adds the child nodes of an Xml node as sub items.
		/// </summary>
		/// <param name="xNode"></param>
		/// <param name="node"></param>
		private void LoadXmlChildNodes(XmlNode xNode, GroupBarItem node)
		{
			// Each element child becomes a sub-item carrying only its Text attribute; attributes
			// such as Expanded are not read at this level.
			foreach (XmlNode childNode in xNode.ChildNodes)
			{
				if (childNode.NodeType != XmlNodeType.Element)
					continue;

				GroupBarItem cnode = new GroupBarItem();
		
				foreach (XmlAttribute attr in childNode.Attributes)
				{
					if (attr.Name == "Text")
						cnode.Text = attr.Value;
				}
				
				node.Items.AddItem(cnode);
			}
		}
#endregion

		/// <summary>
		/// CreateClone.
		/// </summary>
		/// <returns></returns>
		public Groupbar Clone()
		{
			// The new control is stored in gb, attached to this control's core through AttachCore,
			// and given this control's templates through Templates.Copy; events and plain-field
			// settings are not carried over.
			this.gb = new Groupbar();
			gb.AttachCore(this);
			gb.Templates.Copy(this.Templates);
			return this.gb;
		}

		/// <summary>
		/// Method to find a node by the given ID in its underlying TreeView object.
		/// </summary>
		/// <param name="id">The ID of node to find.</param>
		/// <returns>Returns the node with specified ID.If the node is not exist then null value is returned.</returns>
		public IHierarchyNode FindGroupItemByID(string id)
		{
			IHierarchyNode node  ;
			// Thin wrapper over the inherited FindItemByID, returning whatever that lookup yields.
			node = this.FindItemByID(id);
			return node;
		}


		#region Virtual Resource Generator 

		[DocumentationExclude()]
		protected string GetResolvedScriptFilesPath()
		{
			// At run time, a non-empty ScriptFilesPath is used only if it maps to an existing
			// directory; otherwise the assembly's virtual write-out path plus "Scripts\\" is
			// returned. At design time the physical write-out path is used instead.
			if(!Utilities.IsDesignTime())
			{
					if(this.ScriptFilesPath != string.Empty)
					{	
						if(System.IO.Directory.Exists(this.Page.MapPath(this.ScriptFilesPath)))
						
							return this.ScriptFilesPath;
					}
				return Utilities.GetVirtualResourceWriteOutPath( typeof(Syncfusion.Web.UI.WebControls.Tools.Groupbar).Assembly ) + 
					"Scripts\\";
			}
			else
			{
				return Utilities.GetPhysicalResourceWriteOutPath( typeof(Syncfusion.Web.UI.WebControls.Tools.Groupbar).Assembly ) +
					"Scripts\\";
			}
		}

		/// <summary>
		/// ResolveResourceFiles method.
		/// </summary>
		[DocumentationExclude()] 
		protected virtual void ResolveResourceFiles()
		{
			try	
			{
				// At run time, only an UnauthorizedAccessException from mapping or probing the
				// path is rethrown, wrapped with guidance; any other exception is swallowed by the
				// catch.
				if(!Utilities.IsDesignTime())
				{
					if(this.ScriptFilesPath != string.Empty)
					{
						System.IO.Directory.Exists( this.Page.MapPath( this.ScriptFilesPath ));
					}
				}
			}
			catch(Exception exp)
			{
				if(exp is UnauthorizedAccessException)
				{
					throw new UnauthorizedAccessException("Exception occured while trying to write out Image "
						+ "and Script files from assembly resource to application path."
						+ "To fix this, either provide sufficient permission to the application directory (give "
						+ "User 'Everyone', 'Write' permissions, for example)"
						+ "or make sure to install the " + this.GetType().Name + " Image and Script files in their default "
						+ "path (" + this.ScriptFilesPath + ", for example)", exp);
				}
			}
		}

		#endregion
	


		internal Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Designers.GroupbarCore GroupbarCore
		{
			get
			{
				// Direct cast, so it throws InvalidCastException if MenuCore is anything other
				// than a GroupbarCore. CreateCore is what guarantees the right type.
				return (Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Designers.GroupbarCore) this.MenuCore;
			}
		}


		/// <summary>
		/// Overrides the menu's core factory so that MenuCore starts as an empty group bar core
		/// rather than a menu core.
		/// </summary>
		internal override MenuCore CreateCore()
		{
			return Groupbar.CreateEmptyGroup() ;
		}

		internal static Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Designers.GroupbarCore CreateEmptyGroup()
		{
			// The builder returns the core through an out parameter; the standard group bar type
			// determines which renderer GetAssociatedRenderer later picks.
			GroupBarBuilder gpb = new GroupBarBuilder();
			GroupbarCore groupCore = null;
			gpb.BuildEmpty(  GroupBarType.StdGroupBar  ,out groupCore);
			return groupCore;
		}

		#region Overriden rendering methods

		/// <summary>
		/// OnPreRender
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPreRender(EventArgs e) 
		{
			// The core is serialized late, after postback events have run, so that changes made in
			// handlers reach the "GroupData" entry that LoadViewState reads back.
			if(this.EnableViewState == true)
			{
				string str = ControlCore.ConvertControlCoreToString( this.GroupbarCore );
				this.ViewState["GroupData"] = str;
			}

			// A fresh renderer is fetched here, and its pre-rendering context drives pl.PreRender.
			pnl = GetAssociatedRenderer();
			Syncfusion.Web.UI.WebControls.Tools.Common.PreRenderingContext prctx = pnl.PreRenderingContext;

			Syncfusion.Web.UI.WebControls.Tools.Menus.RendererBase.ConstructorParams cparms = 
				new RendererBase.ConstructorParams();
			cparms.Host = this;
			
		
			pl = new GroupBarRendererBase(this);
			pl.PreRender(prctx);		

			// ctrlID must be set before CreateGroupScript runs, because every line of the
			// generated script is built from it.
			ctrlID =  this.ClientID;

			this.Page.ClientScript.RegisterClientScriptResource(typeof(Groupbar), 
				"Syncfusion.Web.UI.WebControls.Tools.GroupBar.Scripts.GroupBarScript.js");
			
			this.Page.ClientScript.RegisterClientScriptResource(typeof(Groupbar), 
				"Syncfusion.Web.UI.WebControls.Tools.GroupBar.CSS.Groupbar_Default.css");

			// The key is fixed, so with several group bars on a page the style link is emitted
			// only once.
			this.Page.ClientScript.RegisterClientScriptBlock(typeof(Groupbar), "GroupBarStyleScript1", 
				String.Format(DEF_SYTLEBLOCK0, this.GetResolvedScriptFilesPath()));

			// Keyed per ClientID, so each instance gets its own initialization script.
			this.Page.ClientScript.RegisterStartupScript(typeof(Groupbar), InitializeGroupBarObjectScriptKey + this.ClientID, CreateGroupScript());


		}

		/// <summary>
		/// CreateGroupScript containing generation of Groupbar objects.
		/// </summary>
		/// <returns></returns>
		private string CreateGroupScript()
		{
			// Builds the client initialization script. For ctrlID "G1" the first line is
			// "window.G1 = new GroupBarObject('G1');", followed by setters such as
			// "G1.SetExpandType('...');". Optional lines appear only when their values are
			// nonzero, non-null or true. DefaultGroupBarSettings is appended last, after every
			// field has been assigned.
			StringBuilder script = new StringBuilder();
  
			script.Append("<script type=\"text/javascript\">\n//<![CDATA[\n");

			script.Append("window."+ctrlID+" = new GroupBarObject('"+ctrlID+"');");
			script.Append("\n");

			//SlideType properties
			script.Append(ctrlID+".SetExpandTransition('"+ ExpandTransition +"');\n");
			script.Append(ctrlID+".SetCollapseTransition('"+ CollapseTransition +"');\n");
			script.Append(ctrlID+".SetExpandType('"+ ExpandType +"');\n");
			script.Append(ctrlID+".SetCollapseType('"+ CollapseType +"');\n");

			// Width is written through Unit's string form, for example '200px', or an empty string
			// when unset.
			script.Append(ctrlID+".width = '" + Width +"';\n");

			if(this.ExpandDuration != 0)
			script.Append(ctrlID+".SetExpandDuration("+ ExpandDuration +");\n");

			if(this.CollapseDuration != 0)
			script.Append(ctrlID+".SetCollapseDuration("+ CollapseDuration +");\n");	
			
			if(GroupbarCSS != null)
				script.Append(ctrlID+".GroupBarCSS = '"+ GroupbarCSS +"';\n");

			if(TopItemCSS != null)
				script.Append(ctrlID+".TopItemCss = '"+ TopItemCSS +"';\n");
			
			if(TopItemHoverCSS != null)
				script.Append(ctrlID+".TopItemHoverCss = '"+ TopItemHoverCSS +"';\n");
			
			if(Level2CSS != null)
				script.Append(ctrlID+".Level2Css = '"+ Level2CSS +"';\n");


			// The count covers only top-level items, not sub-items.
			if(Items.Count != 0)
				script.Append(ctrlID+".GroupItemCount = "+ Items.Count +" ;\n");

			if (this.BeforeClientGroupItemExpanded != null)
				script.Append(ctrlID+".BeforeClientItemExpanded = '" + this.BeforeClientGroupItemExpanded + "';\n");
		
			if (this.AfterClientGroupItemExpanded != null)
				script.Append(ctrlID+".AfterClientItemExpanded = '" + this.AfterClientGroupItemExpanded + "';\n");
				
			if (this.BeforeClientGroupItemCollapsed != null)
				script.Append(ctrlID+".BeforeClientItemCollapsed = '" + this.BeforeClientGroupItemCollapsed + "';\n");
				
			if (this.AfterClientGroupItemCollapsed != null)
				script.Append(ctrlID+".AfterClientItemCollapsed = '" + this.AfterClientGroupItemCollapsed + "';\n");
				
			if (this.BeforeClientGroupItemClicked != null)
				script.Append(ctrlID+".BeforeClientItemClicked = '" + this.BeforeClientGroupItemClicked + "';\n");
				
			if (this.AfterClientGroupItemClicked != null)
				script.Append(ctrlID+".AfterClientItemClicked = '" + this.AfterClientGroupItemClicked + "';\n");
				
			if (this.ClientMouseOver != null)
				script.Append(ctrlID+".ClientMouseOver = '"+ this.ClientMouseOver +"';\n");

			if (this.ClientMouseOut != null)
				script.Append(ctrlID+".ClientMouseOut = '"+ this.ClientMouseOut +"';\n");


			// These flags tell the client whether server handlers are attached; they are emitted
			// only when GroupItemExpand or GroupItemCollapse has subscribers.
			if(GroupItemExpand != null)
				script.Append(ctrlID+".OnGroupItemExpand = true ;\n");

			if(GroupItemCollapse != null)
				script.Append(ctrlID+".OnGroupItemCollapse = true ;\n");

			if(AutoPostBackOnSelect != false)
			script.Append(ctrlID+".OnAutoPostBack = '"+ 
				AutoPostBackOnSelect +"';\n");

			if(ExpandSinglePath != false)
				script.Append(ctrlID+".ExpandSingleFullPath = '"+ 
					ExpandSinglePath +"';\n");

			script.Append(ctrlID+".DefaultGroupBarSettings();\n");

			script.Append("\n//]]>\n</script>\n");

			return script.ToString();
		}



		/// <summary>
		/// Rendering.
		/// </summary>
		/// <param name="output"></param>
		protected override void Render(HtmlTextWriter output) 
		{
			// Emits two hidden inputs with fixed ids. LoadViewState reads "gbItemsHidden" back
			// from the request; because the ids are fixed, multiple instances on a page share the
			// same names.
			output.AddAttribute("type","hidden");
			output.AddAttribute("id", "gbItemsHidden" );
			output.AddAttribute("name", "gbItemsHidden" );
			output.RenderBeginTag( HtmlTextWriterTag.Input );
			output.RenderEndTag();

			output.AddAttribute("type","hidden");
			output.AddAttribute("id", "IndexHidden" );
			output.AddAttribute("name", "IndexHidden" );
			output.RenderBeginTag( HtmlTextWriterTag.Input );
			output.RenderEndTag();

			// At design time a new renderer is built here, so Render does not depend on the one
			// OnPreRender would have created.
			if (Utilities.IsDesignTime())
			{
				Syncfusion.Web.UI.WebControls.Tools.Menus.RendererBase.ConstructorParams cparams_des = 
					new Syncfusion.Web.UI.WebControls.Tools.Menus.RendererBase.ConstructorParams();
				cparams_des.Host = this;
				
				this.pl = new GroupBarRendererBase(this);
			}
				
			// Fills pnl if OnPreRender did not, so that the rendering context below is available.
			this.EnsureAssociatedRenderer();		

			// The writer is attached to pnl's rendering context before pl renders with it; pl then
			// writes through that context.
			Syncfusion.Web.UI.WebControls.Tools.Menus.RenderingContext rctx = pnl.RenderingContext;
			rctx.Output = output;

	//	Rendering of GroupBar
			this.pl.Render(rctx);
		}

		private void EnsureAssociatedRenderer()
		{
			// Creates the renderer only once per instance; later calls reuse it.
			if(this.pnl== null )
				pnl = this.GetAssociatedRenderer();
			
		}

		private RendererBase GetAssociatedRenderer()
		{
			// The renderer is chosen by the core's group type through the predefined renderer
			// factory, with this control as host.
			GroupBarType panelType = this.GroupbarCore.GroupType;
			Syncfusion.Web.UI.WebControls.Tools.Menus.RendererBase.ConstructorParams cparms = 
				new Syncfusion.Web.UI.WebControls.Tools.Menus.RendererBase.ConstructorParams();
			cparms.Host = this;
			RendererBase renderer = GroupRendererFactory.GetPredefinedRenderer( panelType, cparms );
			return renderer;
		}
		#endregion overriden rendering methods


		/// <summary>
		/// OnInit.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e) 
		{ 
			base.OnInit(e);
		}

		/// <summary>
		/// OnLoad.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e) 
		{
			base.OnLoad(e) ;

			// XML items are loaded only on the first request, or on every request when view state
			// is off, because otherwise the items come back with the core from "GroupData".
			if(this.EnableViewState == false || this.Page.IsPostBack == false)
			{
				if (SiteMapXml != null)
					this.BuildGroupBarFromXML(this.SiteMapXml) ;
			}
		
			// Runs on every load, after any XML build, so that templates bind to the current item
			// set.
			InstantiateTemplate(this.Items);
		}

		/// <summary>
		/// LoadViewState.
		/// </summary>
		/// <param name="savedState"></param>
		protected override void LoadViewState(object savedState)
		{
			base.LoadViewState(savedState);

			// When present, the saved core string replaces the current core, restoring the items
			// and looks from the previous request.
			object objVS = this.ViewState["GroupData"];
			
				if(objVS != null)
				{
					string gbData = (string) objVS;
					ControlCore mcore = ControlCore.ConvertControlCoreFromString(gbData);
					this.SetMenuCoreInternal( (GroupbarCore) mcore);
				}

			
			// LoadViewState runs only when saved state comes back on a postback, so it marks the
			// postback and restores the saved item index.
			this.IsPostBackOccured = true;
			if(this.ViewState["IndexKey"] != null)
				this.StoreItemIndex = Convert.ToInt32(this.ViewState["IndexKey"]);
			
			// Params.Get returns null when the hidden field was not posted.
			this.StoreExpandedParentID = this.Page.Request.Params.Get("gbItemsHidden");

		}



		/// <summary>
		/// Instantiate templates.
		/// </summary>
		/// <param name="mn"></param>
		private void InstantiateTemplate(MenuNodeContainerBase mn) 
		{
			// Walks the item tree depth-first, handling sub-panels before the item itself. It
			// returns at once when there are no templates.
			ITemplateCollection templatesCollection = this.Templates;
			if (templatesCollection != null && 0 < templatesCollection.Count)  
			{	
				foreach(MenuNode m in mn ) 
				{
					if(m.HasSubmenu) 
					{
						// Direct cast; a submenu that is not a PanelBase throws
						// InvalidCastException.
						PanelBase pb = (PanelBase)m.SubMenu; 
						InstantiateTemplate( pb );
					}

					PanelItemBase pif = m as PanelItemBase;
					
					if(pif != null) 
					{
						GroupBarItem bbItem = m as GroupBarItem;
						if (bbItem == null)
							continue;
						// Key format is the item's UniqueID, an underscore and its TemplateID. For
						// example, "u1" and "T" give "u1_T"; FindGroupItemTemplateContainer
						// expects the same format.
						string itemID = pif.UniqueID + "_" + bbItem.TemplateID;

						// The table guards against instantiating the same item's template twice on
						// this instance.
						if(!(tempCollectionHashTable.Contains(itemID)))
						{
							// Items whose TemplateID matches no template get no container and no
							// table entry.
							TemplateControlBase tempControl = templatesCollection.Find(bbItem.TemplateID);

							if (tempControl != null && bbItem != null) 
							{
								GroupBarControl.Controls.GroupBarItemTemplateContainer bbcontainer = new GroupBarControl.Controls.GroupBarItemTemplateContainer(bbItem);
								// The template is instantiated, data-bound and added to Controls
								// before the container is recorded, so a failure leaves no table
								// entry.
								tempControl.Template.InstantiateIn(bbcontainer);
								bbcontainer.DataBind();
								this.Controls.Add(bbcontainer);

								tempCollectionHashTable.Add(itemID,bbcontainer);

							}
						}
					}	 
				}
			}			
		}

		internal GroupBarControl.Controls.GroupBarItemTemplateContainer FindGroupItemTemplateContainer(string sID ) 
		{
			// The Hashtable indexer returns null for a missing key, so this returns null when no
			// container was created under that key.
			GroupBarControl.Controls.GroupBarItemTemplateContainer tempHiddenContainer = 
				(GroupBarControl.Controls.GroupBarItemTemplateContainer) tempCollectionHashTable[ sID ];

			return tempHiddenContainer;
		}
	}
}

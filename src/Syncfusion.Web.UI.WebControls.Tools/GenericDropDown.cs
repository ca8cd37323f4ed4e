/*
 * Implements an ASP.NET web control that renders an editable text input, a drop-down button and a
 * popup container holding any child controls declared inside the tag. Most properties live in view
 * state under the names of the EViewStateKeys members, and each falls back to a matching entry in
 * a defaults table; a value equal to its default is cleared instead of stored. OnInit moves the
 * declared PopupControls children into a PopupControlContainer and adds that container to the
 * tree, so its state loads on postback. LoadViewState restores Text from a posted hidden field,
 * OnPreRender registers script and image resources, and Render builds the table markup and the
 * client constructor script. A postback argument of the form "textchange|newText" raises the
 * server-side TextChanged event.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.Design.WebControls;

using Syncfusion.Web.UI;
using Syncfusion.Web.UI.HTML;
using static Syncfusion.Web.UI.CSSManager;
using Syncfusion.Web.UI.WebControls.Tools.GenericDropDownControl;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	// GenericDropDown class
	/// <summary>
	/// The GenericDropDown web control displays an editable text box, a button, and a popup panel that can hold any HTML content. 
	/// </summary>
	/// <example>
	/// This example illustrates a GenericDropDown control using ASP.NET Calendar control as child control through the PopupControls property:
	/// <code>
	///     &lt;%@ Page Language="C#" Debug="False" %&gt;
	///     &lt;%@ Register TagPrefix="ui" Namespace="Syncfusion.Web.UI.WebControls.Tools" Assembly="Syncfusion.Tools.Web" %&gt;
	///     &lt;html&gt;
	///       &lt;body&gt;
	///         &lt;form runat=server&gt;
	///           &lt;ui:GenericDropDown id=gdControl text="Hello" runat="server" clientSideOnBeforePopupShow="return onBeforePopupShow(this,e);" clientObjectID="GP" popupPositionHorizontal="Far"&gt;
	///               &lt;PopupControls&gt;
	///                 &lt;asp:Calendar id="Calendar1" runat="server"/&gt;
	///               &lt;/PopupControls&gt;
	///             &lt;/ui:GenericDropDown&gt;
	///         &lt;/form&gt;
	///       &lt;/body&gt;
	///     &lt;/html&gt;
	/// </code> 
	/// </example>
	[
	ToolboxData("<{0}:GenericDropDown runat=server Width=\"150px\"></{0}:GenericDropDown>"),
	DefaultProperty("Text"),
	Designer(typeof(GenericDropDownControl.GenericDropDownDesigner)),
	ParseChildren(true, "PopupControls"),
	ToolboxBitmapAttribute( typeof(GenericDropDown), "ToolboxIcons.GenericDropDown.bmp")
	]
	public class GenericDropDown : WebControl, IPostBackEventHandler
	{
		// event handlers for client-side events
		private const string c_sEventHandlerDefault_OnClick = ".OnClick(this, event)";
		/// <summary>
		/// Each handler suffix is appended to ClientScriptManager.SafeEventHandlerBase; for a base
		/// of "obj" the mouse-down attribute becomes "obj.OnMouseDown(this, event)".
		/// </summary>
		private const string c_sEventHandlerDefault_OnMouseDown = ".OnMouseDown(this, event)";
		private const string c_sEventHandlerDefault_OnChange = ".OnChange(this, event)";
		private const string c_sEventHandlerDefault_OnMouseOver = ".OnMouseOver(this, event)";
		private const string c_sEventHandlerDefault_OnMouseOut = ".OnMouseOut(this, event)";

		// attributes for constructing client objects
		// client event handler setting
		private const string c_sClientSideEvent_OnTextChanged = "OnTextChanged";
		/// <summary>
		/// RenderTextControl writes these attribute names onto the root element, and only when the
		/// matching ClientSide* property is not empty.
		/// </summary>
		private const string c_sClientSideEvent_OnBeforePopupShow = "OnBeforePopupShow";
		private const string c_sClientSideEvent_OnPopupShown = "OnPopupShown";

		// separator of client-side event and arguments string
		private const string c_sSeparator = "|";

		// child controls suffixes
		private const string c_sControlButtonISuffixs = "_button";
		/// <summary>
		/// These suffixes are appended to the control ID to name the child elements. For ID "dd1"
		/// they give "dd1_button", "dd1_popup", "dd1_img", "dd1_text" and "dd1_table".
		/// </summary>
		private const string c_sControlPopupISuffixs = "_popup";
		private const string c_sControlButtonImageISuffixs = "_img";
		private const string c_sControlTextISuffixs = "_text";
		private const string c_sControlTableContISuffixs = "_table";

		// client-side attributes' name [the same as in the JS classes]
		private const string c_sAutoPostBackOnTextChangedAttrName = "AutoPostBackOnTextChanged";
		/// <summary>
		/// DefCssClass and HoverCssClass carry the normal and hover class names to the client
		/// handlers. The hover attribute is written only when it differs from the normal class.
		/// </summary>
		private const string c_sTextAttrName = "value";
		private const string c_sReadOnlyAttrName = "readonly";
		private const string c_sDefCSSClassAttrName = "DefCssClass";
		private const string c_sHovCSSClassAttrName = "HoverCssClass";

		// enums for viewstates keys
		protected enum EViewStateKeys
		{
			/// <summary>
			/// Min and ClientObjectID share the value 0. Each member's ordinal indexes
			/// c_aoDefautValues, so the enum order must match the array order exactly. Max is 23,
			/// the number of real keys.
			/// </summary>
			Min = 0,
				ClientObjectID = 0,
				ImageFilesPath,
				ScriptFilesPath,
				ControlRootCSSClass,
				ButtonCssClass,
				TextBoxCssClass,
				PopupCssClass,
				ContainerCssClass,
				ButtonImageSrc,
				InitiallyShown,
				PositionVertical,
				PositionHorizontal,
				ClientSideOnTextChanged,
				AutoPostBackOnTextChanged,
				PopupHorizontalAlign,
				ClientSideOnBeforePopupShow,
				ClientSideOnPopupShown,
				AllowTextEditing,
				PopupHeight,
				PopupWidth,
				ButtonHoverCssClass,
				ContainerHoverCSSClass,
				TextBoxHoverCssClass,
			Max
		}
		/// <summary>
		/// The defaults table has one entry per EViewStateKeys member, in the same order. Each
		/// entry's type must match the cast in its property getter: string, bool, a popup position
		/// enum, HorizontalAlign or Unit. A key added to the enum without an entry at the same
		/// index makes the lookup throw IndexOutOfRangeException.
		/// </summary>
		private static readonly object[] c_aoDefautValues = 
			{
				"",
				"/Syncfusion_4_4_0_51/Resources/ToolsWeb/Images",
				"/Syncfusion_4_4_0_51/Resources/ToolsWeb/Scripts",
				"",
				"ddcButton",
				"ddcText",
				"ddcPopup",
				"ddcContainer",
				"",
				false,
				Syncfusion.Web.UI.WebControls.Tools.PopupPositionVertical.Bottom,
				Syncfusion.Web.UI.WebControls.Tools.PopupPositionHorizontal.Near,
				"",
				false,
				System.Web.UI.WebControls.HorizontalAlign.NotSet,
				"",
				"",
				true,
				GenericDropDownDefaults.PopupHeight,
				GenericDropDownDefaults.PopupWidth,
				"ddcButton",
				"ddcContainer",
				"ddcText"
			};

		// set the event handler method
		public delegate void GenericDropDownTextChangeEventHandler(object sender, GenericDropDownTextChangeEventArg e);

		// handler for the clickEvent
		[
		 Category("GenericDropDown Events"),
			Bindable(true),
		 Description("Trigger when the control text changed.")
		]	
		public event GenericDropDownTextChangeEventHandler TextChanged;

		/// <summary>
		/// Created lazily by PopupControl. OnInit adds whichever instance exists at that moment to
		/// Controls, so replacing it after OnInit leaves the old one in the tree.
		/// </summary>
		private PopupControlContainer m_pccPopup = null;

		private HtmlInputText m_tbText = null;
		private HtmlButton m_hbtnButton = null;
		private HtmlImage m_hiButtonImage = null;

		/// <summary>
		/// This is the target of inner markup, because ParseChildren names PopupControls as the
		/// default property. OnInit moves its children into the popup container.
		/// </summary>
		private ControlCollection m_ccPopupControls = null;

		// web/client resource helper objects
        private GenericDropDownWebResourceManager m_gddWebResourceManager = null;
		private GenericDropDownClientScriptManager m_pccsmScriptManager = null;

		// own properties values store(raw value, not default value)
		private string m_sText = "";
		/// <summary>
		/// Held in a field rather than view state, so it returns to false on every request unless
		/// it is set again.
		/// </summary>
		private bool m_bInitiallyPopupShown = false;

		[Description("Css class name to apply to the hover button's html element.")]	
	    [Browsable(true)]
			[Bindable(true)]
			[DefaultValue("ddcButton")]
			[CategoryEx(CategoryExAttribute.ECategory.CSSSettings)]
		public string ButtonHoverCssClass
		{
			get
			{
				// Returns the stored view state value, or "ddcButton" from the defaults table when
				// nothing is stored.
				return (string)GetViewStateValue(EViewStateKeys.ButtonHoverCssClass);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.ButtonHoverCssClass, value);
			}
		}

		[Description("Css class name to apply to the hover container table.")]	
		  [Browsable(true)]
			[Bindable(true)]
			[DefaultValue("ddcContainer")]
			[CategoryEx(CategoryExAttribute.ECategory.CSSSettings)]
		public string ContainerHoverCSSClass
		{
			get
			{
				return (string)GetViewStateValue(EViewStateKeys.ContainerHoverCSSClass);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.ContainerHoverCSSClass, value);
			}
		}
		[Bindable(true)]
			[CategoryEx(CategoryExAttribute.ECategory.Appearance)]
			[DefaultValue("")]
		    [Browsable(true)]
			[Description("The control text.")]
		public string Text
		{
			get
			{
				// Text is kept in a field, not in view state. On postback SetupTextValue
				// overwrites it with the posted hidden-field value during LoadViewState.
				return m_sText;
			}
			set
			{
				m_sText = value;
			}
		}
		// Indicates whether user can edit the text in the text box.
	    [Browsable(true)]
			[Bindable(true)]
			[CategoryEx(CategoryExAttribute.ECategory.Appearance)]
			[DefaultValue(true)]
			[Description("Allows edit text.")]
		public virtual bool AllowTextEditing
		{
			get
			{
				// The cast to bool relies on the boxed default true at index 17 of the defaults
				// table.
				return (bool)GetViewStateValue(EViewStateKeys.AllowTextEditing);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.AllowTextEditing, value);
			}

		}
	    [Browsable(true)]
			[Bindable(true)]
			[CategoryEx(CategoryExAttribute.ECategory.Appearance)]
			[DefaultValue("")]
			[Description("The button image src.")]
		public string ButtonImageSrc
		{
			get
			{
				return (string)GetViewStateValue(EViewStateKeys.ButtonImageSrc);  
			}
			set
			{
				SetViewStateValue(EViewStateKeys.ButtonImageSrc, value);  
			}
		}
		[Description("Css class name to apply to the root container html element.")]	
		[Browsable(true)]
			[Bindable(true)]
			[DefaultValue("ddcContainer")]
			[CategoryEx(CategoryExAttribute.ECategory.CSSSettings)]
		public string ContainerTableCssClass
		{
			get
			{				
				return (string)GetViewStateValue(EViewStateKeys.ContainerCssClass);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.ContainerCssClass, value);
			}
		}
		[Description("Css class name to apply to the button's html element.")]	
	    [Browsable(true)]
			[Bindable(true)]
			[DefaultValue("ddcButton")]
			[CategoryEx(CategoryExAttribute.ECategory.CSSSettings)]
		public string ButtonCssClass
		{
			get
			{
				return (string)GetViewStateValue(EViewStateKeys.ButtonCssClass);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.ButtonCssClass, value);
			}
		}
		[Description("Css class name to apply to the InputText's html element.")]	
		[Browsable(true)]
			[Bindable(true)]
			[DefaultValue("ddcText")]
			[CategoryEx(CategoryExAttribute.ECategory.CSSSettings)]
		public string TextBoxCssClass
		{
			get
			{
				return (string)GetViewStateValue(EViewStateKeys.TextBoxCssClass);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.TextBoxCssClass, value);
			}
		}
		[Description("Css class name to apply to the hover InputText's html element.")]	
		  [Browsable(true)]
			[Bindable(true)]
			[DefaultValue("ddcText")]
			[CategoryEx(CategoryExAttribute.ECategory.CSSSettings)]
		public string TextBoxHoverCssClass
		{
			get
			{
				return (string)GetViewStateValue(EViewStateKeys.TextBoxHoverCssClass);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.TextBoxHoverCssClass, value);
			}
		}
	    [Browsable(true)]
			[Bindable(true)]
			[DefaultValue("ddcPopup")]
			[Description("Css class name to apply to the PopupControlContainer's html element.")]	
		[CategoryEx(CategoryExAttribute.ECategory.CSSSettings)]
		public string PopupCssClass
		{
			get
			{			
				return (string)GetViewStateValue(EViewStateKeys.PopupCssClass);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.PopupCssClass, value);
			}
		}
		[Description("Client-side function will be called when text is changed.")]
	    [Browsable(true)]
			[Bindable(true)]
			[CategoryEx(CategoryExAttribute.ECategory.Action)]
			[DefaultValue("")]
		public string ClientSideOnTextChanged
		{
			get
			{
				return (string)GetViewStateValue(EViewStateKeys.ClientSideOnTextChanged);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.ClientSideOnTextChanged, value);
			}
		}

		[Description("Client-side function will be called before Popup gets shown. This can be any valid client script.")]
	    [Browsable(true)]
			[Bindable(true)]
			[CategoryEx(CategoryExAttribute.ECategory.Action)]
			[DefaultValue("")]
		public string ClientSideOnBeforePopupShow
		{
			get
			{
				return (string)GetViewStateValue(EViewStateKeys.ClientSideOnBeforePopupShow);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.ClientSideOnBeforePopupShow, value);
			}
		}
		[Description("Client-side function will be called after Popup gets shown. This can be any valid client script.")]
	    [Browsable(true)]
			[Bindable(true)]
			[CategoryEx(CategoryExAttribute.ECategory.Action)]
			[DefaultValue("")]
		public string ClientSideOnPopupShown
		{
			get
			{
				return (string)GetViewStateValue(EViewStateKeys.ClientSideOnPopupShown);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.ClientSideOnPopupShown, value);
			}
		}
	    [Browsable(true)]
			[Bindable(true)]
			[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
			[DefaultValue("")]
			[Description("User-specified ID of client script object.")]
		public string ClientObjectID
		{
			get
			{	
				return (string)GetViewStateValue(EViewStateKeys.ClientObjectID);
			}
			set
			{
				// Null becomes an empty string, which equals the default, so SetViewStateValue
				// clears the entry instead of storing it.
				SetViewStateValue(EViewStateKeys.ClientObjectID, value != null ? value.Trim() : string.Empty);
			}
		}
	    [Browsable(true)]
			[Bindable(true)]
			[CategoryEx(CategoryExAttribute.ECategory.Resources)]
			[DefaultValue("/Syncfusion_4_4_0_51/Resources/ToolsWeb/Images")]
			[Description("Folder path where control image resources are stored.")]
		public string ImageFilesPath
		{
			get
			{  
				return (string)GetViewStateValue(EViewStateKeys.ImageFilesPath);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.ImageFilesPath, value);
			}
		}
	    [Browsable(true)]
			[Bindable(true)]
			[CategoryEx(CategoryExAttribute.ECategory.Resources)]
			[DefaultValue("/Syncfusion_4_4_0_51/Resources/ToolsWeb/Scripts")]
			[Description("Folder path where control script resources are stored.")]
		public string ScriptFilesPath
		{
			get
			{
				return (string)GetViewStateValue(EViewStateKeys.ScriptFilesPath);
			}
			set
			{
				// Null or empty input is stored as string.Empty. Because that differs from the
				// default path, it is kept in view state and the getter then returns "", not the
				// default folder.
				SetViewStateValue(EViewStateKeys.ScriptFilesPath, Utilities.IsStringEmpty(value) ? string.Empty : value.Trim());
			}
		}
	    [Browsable(true)]
			[Bindable(true)]
			[CategoryEx(CategoryExAttribute.ECategory.Popup)]
			[DefaultValue(false)]
			[Description("Get/set value, which indicate to show this Popup after page loaded. This value doesn't save in ViewState.")]
		public bool InitiallyPopupShown
		{
			get
			{
				return m_bInitiallyPopupShown;
			}
			set
			{
				m_bInitiallyPopupShown = value;
			}
		}
	    [Browsable(true)]
			[Bindable(true)]
			[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
			[DefaultValue(false)]
			[Description("Indicates whether to postback the page, when the text changed.")]
		public bool AutoPostBackOnTextChanged
		{
			get
			{
				// Defaults to false. When true, RenderTextControl writes an
				// AutoPostBackOnTextChanged attribute on the root element for the client script.
				return (bool)GetViewStateValue(EViewStateKeys.AutoPostBackOnTextChanged);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.AutoPostBackOnTextChanged, value);
			}
		}
			[Bindable(true)]
			[Category("Appearance")]
			[DefaultValue(System.Web.UI.WebControls.HorizontalAlign.NotSet)]
			[Description("Gets or sets a value that specifies horizontal alignment.")]
		public HorizontalAlign HorizontalAlign
		{
			get
			{
				return (HorizontalAlign)GetViewStateValue(EViewStateKeys.PopupHorizontalAlign);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.PopupHorizontalAlign, value);
			}
		}
	    [Browsable(true)]
			[Bindable(true)]
			[DefaultValue("")]
			[Description("Class name of the css definitions to use for the control's root HTML element.")]
			[CategoryEx(CategoryExAttribute.ECategory.CSSSettings)]
		public string ControlRootCSSClass
		{
			get
			{
				return (string)GetViewStateValue(EViewStateKeys.ControlRootCSSClass);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.ControlRootCSSClass, value);
			}
		}
	    [Browsable(true)]
			[Bindable(true)]
			[CategoryEx(CategoryExAttribute.ECategory.Popup)]
			[DefaultValue(Syncfusion.Web.UI.WebControls.Tools.PopupPositionHorizontal.Near)]
			[Description("The horizontal Popup control position relative to the Text Control.")]
		public PopupPositionHorizontal PopupPositionHorizontal
		{
			get
			{
				return (PopupPositionHorizontal)GetViewStateValue(EViewStateKeys.PositionHorizontal);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.PositionHorizontal, value);
			}
		}
	    [Browsable(true)]
			[Bindable(true)]
			[CategoryEx(CategoryExAttribute.ECategory.Popup)]
			[DefaultValue(Syncfusion.Web.UI.WebControls.Tools.PopupPositionVertical.Bottom)]
			[Description("The vertical Popup control position relative to the Text Control.")]
		public PopupPositionVertical PopupPositionVertical
		{
			get
			{
				return (PopupPositionVertical)GetViewStateValue(EViewStateKeys.PositionVertical);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.PositionVertical, value);
			}
		}
	    [Browsable(true)]
			[Bindable(true)]
			[CategoryEx(CategoryExAttribute.ECategory.Popup)]
			[DefaultValue(typeof(Unit), "")]
			[Description("Get/set Popup height.")]
		public Unit PopupHeight
		{
			get
			{
				// The Unit cast needs the table entry at index 18 to be a Unit. RenderPopupControl
				// applies the height only when it is not Unit.Empty.
				return (Unit)GetViewStateValue(EViewStateKeys.PopupHeight);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.PopupHeight, value);
			}
		}
	    [Browsable(true)]
			[Bindable(true)]
			[CategoryEx(CategoryExAttribute.ECategory.Popup)]
			[DefaultValue(typeof(Unit), "")]
			[Description("Get/set Popup width.")]
		public Unit PopupWidth
		{
			get
			{
				return (Unit)GetViewStateValue(EViewStateKeys.PopupWidth);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.PopupWidth, value);
			}
		}
		[PersistenceMode(PersistenceMode.InnerDefaultProperty)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
			[Browsable(false)]
		public virtual ControlCollection PopupControls
		{
			get
			{
				// Created on first access and owned by this control. The parser fills it before
				// OnInit runs.
				if(m_ccPopupControls == null)
					m_ccPopupControls = new ControlCollection(this);
				return m_ccPopupControls;
			}
		}		
		// Popup Control.
		[PersistenceMode(PersistenceMode.InnerProperty)]
			[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal PopupControlContainer PopupControl
		{ 
			get
			{ 
				// Built on first access. RenderPopupControl later sets its ID, position, alignment
				// and size on every render.
				if(m_pccPopup==null)
					m_pccPopup = new PopupControlContainer(); 

				return m_pccPopup;
			}
			set { m_pccPopup=value;}
		}
		// Web control items.
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[Browsable(false)]
			internal HtmlInputText TextControl
		{
			get
			{
				if(m_tbText==null) 
					m_tbText = new HtmlInputText();
				return m_tbText;
			}
		}
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[Browsable(false)]
			internal HtmlButton ButtonControl
		{
			get
			{
				if(m_hbtnButton==null) 
					m_hbtnButton = new HtmlButton();
				return m_hbtnButton;
			}
		}
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[Browsable(false)]
			internal HtmlImage ButtonImageControl
		{
			get
			{
				if(m_hiButtonImage==null) 
					m_hiButtonImage = new HtmlImage();
				return m_hiButtonImage;
			}
		}
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[ Browsable(false)]
			protected GenericDropDownWebResourceManager WebResourceManager
		{
			get{
				// Created through the virtual CreateWebResourceManager, which binds to Page, so
				// the first access must happen once Page is assigned.
				if(m_gddWebResourceManager==null)
					m_gddWebResourceManager = CreateWebResourceManager();

				return m_gddWebResourceManager;
			}
		}
		internal GenericDropDownClientScriptManager ClientScriptManager
		{
			get
			{
				// CreateClientScriptManager captures ID, ClientID and ClientObjectID at first
				// access. Changes to these after that point do not reach the cached manager.
				if(m_pccsmScriptManager==null)
					m_pccsmScriptManager = CreateClientScriptManager();

				return m_pccsmScriptManager;
			}
		}
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[ Browsable(false)]
			public override string CssClass
		{
			get
			{
				// CssClass is redirected to ControlRootCSSClass, so both read and write the same
				// view state entry.
				return ControlRootCSSClass;
			}
			set
			{
				ControlRootCSSClass = value;
			}
		}

		protected override HtmlTextWriterTag TagKey
		{
			get
			{
				// Div is used at design time and for Internet Explorer. Any other browser detected
				// by BrowserCapabilities gets a Span root tag.
				HtmlTextWriterTag tag = HtmlTextWriterTag.Div; 
				if(!Utilities.IsDesignTime())
				{
					BrowserCapabilities browCaps = new BrowserCapabilities(Page.Request);
					if(browCaps!=null)
						if(!browCaps.IsBrowserIE)
							tag = HtmlTextWriterTag.Span;
				}
				return tag;
			}
		}

		[ Browsable(false)]
			public override Unit Height
		{
			get
			{
				// The getter always reports Unit.Empty while the setter still stores the value in
				// the base class. Render then forces the runtime height style to "1px".
				return Unit.Empty;
			}
			set
			{
				base.Height = value;
			}
		}
		/// <summary> 
		/// Called when the control is intialized.
		/// </summary>
		/// <param name="e"><see cref="EventArgs"/> object that contains the event data.</param>	
		protected override void OnInit(EventArgs e)
		   {
			   // GetPostBackEventReference is called only for its effect on the page, and its
			   // return value is discarded. It is skipped at design time, when there is no live
			   // Page request.
			   base.OnInit(e);

			   if(!Utilities.IsDesignTime())
				   Page.GetPostBackEventReference(this);
			   // we should add controls by using Control framework - add them BEFORE
			   // any RenderChildren functions are called. This enables Control framework
			   // to know the tree of controls, match ViewState data structures, etc.
			   if(!Utilities.IsDesignTime())
			   {
				   // The popup children must be moved and the container added here, before view
				   // state loads. Otherwise the container's children would not match their saved
				   // state on postback.
				   AddedControlsInPopup();
				   // should apply PopupControl to OnIni so accesing from OnLoad can wrok
				   // since we want to load Child PopupControl viewstates
				   Controls.Add(PopupControl);
			   }
		   }
		/// <summary> 
		/// Called when the control is loaded.
		/// </summary>
		/// <param name="e"><see cref="EventArgs"/> object that contains the event data.</param>	
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// register Dummy Viewstate to all cotrol to avoid problem while adjsut 
			// ViewState of PopupControl-also with ViewState Signature!=false mode
			ViewState["_dummy"] = "dummy";
		}

		/// <summary>
		/// Loads the state of the Control.
		/// </summary>
		/// <param name="savedState">An <see cref="Object"/> that represents the control state to load.</param>
		protected override void LoadViewState(object savedState)
		{
			base.LoadViewState(savedState);
			// With EnableViewState off, Text is not read back from the posted form and stays at
			// its declared value.
			if(EnableViewState)
				LoadDataFromHidden();
		}
		/// <summary>
		/// Save the state of the Control.
		/// </summary>
		/// <returns>An <see cref="Object"/> that contains the changes to the control since the Track ViewState method was called.</returns>
		protected override object SaveViewState()
		{
			object ret = base.SaveViewState();

			return ret;
		}
		/// <summary>
		/// Called before the control is rendered.
		/// </summary>
		/// <param name="e"><see cref="EventArgs"/> object that contains the event data.</param>	
		protected override void OnPreRender(EventArgs e) 
		{
			// The output paths must be set before BuildScriptElements and StoreImages register
			// their resources. FlushRegistrationData runs last so it sees every registration.
			GenericDropDownWebResourceManager resourceMgr = WebResourceManager;
			resourceMgr.SetResourceOutputPath(EResourceFileType.Script, ScriptFilesPath);
			resourceMgr.SetResourceOutputPath(EResourceFileType.Image, ImageFilesPath);

			BuildScriptElements();
			BuildCSSLinkElements();
			StoreImages();


			resourceMgr.FlushRegistrationData();
			base.OnPreRender(e);
		}
		/// <summary>
		/// Performed to render the control.
		/// </summary>
		/// <remarks>
		/// Three modes:
		/// All Design Modes,
		/// Stream Run,
		/// Control Run.
		/// </remarks>	
		/// <param name="writer"><see cref="HtmlTextWriter"/> object that represents the output stream. </param>
		protected override void Render(HtmlTextWriter writer) 
		{
			// At design time this method registers and flushes the button image itself.
			if(Utilities.IsDesignTime())
			{
				StoreImages();
				WebResourceManager.FlushRegistrationData();
			}

			// prepare data for all
			ClientScriptManager.SetupRenderingData(this);

			// Runs after SetupRenderingData, so the script manager is already prepared when each
			// resolved image URL is handed to it.
			RegisterClientImages();

			if(!Utilities.IsDesignTime())
				// load main client constructor code(we need also not to load it in designMode 
				// because Rmgr too see duplicate registration in Windows.Form)
				WebResourceManager.RegisterStartupScript(this, Syncfusion.Web.UI.WebControls.Tools.Common.WebResourceManager.GenerateKeyUniqueID(UniqueID), ClientScriptManager.ControlConstructionCode);

			if(Utilities.IsDesignTime())
				Controls.Clear();

			// we want to set up a root container control which will be rendered in default way
			Control rootCtrl = SetRootControl();

			// The table, text input and button are built inside Render, which is after view state
			// is saved, so these elements are rebuilt on every request.
			RenderOwnChildControls(rootCtrl);
			//render terminator keep because of the last control 
			//that will not render if it is located in end
			//eg. RadioBytton uses _item(_idIndex) formating to identify end
			HtmlControl hcTerminator = new HtmlInlineElement();
			// The terminator is added after the table as the last child of the root control, so a
			// marker element always follows the control's own markup.
			hcTerminator.ID = ClientScriptManager.GetTerminatorID();
			rootCtrl.Controls.Add(hcTerminator);	


			if(!Utilities.IsDesignTime())
			{
				// At runtime inline styles force display block, a width of Width or 150px when
				// Width is empty, and a height of 1px.
				HtmlGenericControlEx.SetStyle(this,CSSStyle.Display,"block");
				HtmlGenericControlEx.SetStyle(this,CSSStyle.Width, Width.IsEmpty ? "150px" : Width.ToString());
				HtmlGenericControlEx.SetStyle(this,CSSStyle.Height, "1px");
			}

			// The root class is applied only when ControlRootCSSClass is not empty. At design time
			// it goes on the wrapper block rather than on this control.
			string cssClassName = ControlRootCSSClass;
			if(!Utilities.IsStringEmpty(cssClassName))
				HtmlGenericControlEx.SetClassName(rootCtrl,cssClassName);

			RenderDesignTimeStyles();

			base.Render(writer);

		}
		protected object GetViewStateValue(EViewStateKeys eKey)
		{
			// The enum member name is the view state key, e.g. "PopupWidth", and its ordinal
			// selects the default.
			return GetViewStateValue(eKey.ToString(), c_aoDefautValues[(int) eKey]);
		}
		protected void SetViewStateValue(EViewStateKeys eKey, object oValue)
		{
			SetViewStateValue(eKey.ToString(), oValue, c_aoDefautValues[(int) eKey]);
		}
		internal object GetViewStateValue(string sKey, object oDefValue)
		{
			object val = this.ViewState[sKey];
			if(val == null)
				val = oDefValue;
			return val;
		}
		internal void SetViewStateValue(string sKey, object oValue, object oDefValue)
		{
			// Null or a value equal to the default clears the entry, so the getter falls back to
			// the table. For example, ButtonCssClass = "ddcButton" stores nothing and still reads
			// back as "ddcButton"; "myBtn" is stored.
			bool bDefault = oValue != null && oValue.Equals(oDefValue);

			if(oValue != null && !bDefault)
				ViewState[sKey] = oValue;
			else
				ViewState[sKey] = null;
		}
		protected virtual void BuildScriptElements()
		{
			WebResourceManager.BuildScriptElements();
		}
		internal virtual GenericDropDownWebResourceManager CreateWebResourceManager()
		{
			return (new GenericDropDownWebResourceManager(this.Page));
		}
		protected virtual void RenderOwnChildControls(Control cRootCtrl)
		{
			// Builds a one-row table with a 100% text cell and a 1px button cell. The table
			// carries ID + "_table" and the container hover handlers.
			HtmlTableEx hteContainer = new HtmlTableEx();
			string sContainer = ID + c_sControlTableContISuffixs;
			HtmlGenericControlEx.SetCustomAttribute(hteContainer, "id", sContainer);

			string defCssClass = ContainerTableCssClass;
			string hovCssClass = ContainerHoverCSSClass;
			if(!Utilities.IsStringEmpty(defCssClass))
			{
				HtmlGenericControlEx.SetClassName(hteContainer, defCssClass);
				HtmlGenericControlEx.SetCustomAttribute(hteContainer, 
					c_sDefCSSClassAttrName, defCssClass);
			}
			// The hover attribute is written only when it is non-empty and differs from the normal
			// class, since otherwise hovering would change nothing.
			if(!Utilities.IsStringEmpty(hovCssClass)  &&  hovCssClass!=defCssClass)
				HtmlGenericControlEx.SetCustomAttribute(hteContainer, 
					c_sHovCSSClassAttrName, hovCssClass);
			AddContainerStandardEventHandlers(hteContainer);
			if(Utilities.IsDesignTime())
			{
				HtmlGenericControlEx.SetStyle(hteContainer, CSSStyle.Height, "1px");
				// At design time the table gets a 1px height and the control's own Height is
				// reset.
				Height = Unit.Empty;
			}

			HtmlTableRow htrCtrlRow = new HtmlTableRow();
			HtmlTableCell htdTextCell = new HtmlTableCell();
			HtmlTableCell htdButtonCell = new HtmlTableCell();
			HtmlGenericControlEx.SetStyle(htdTextCell, CSSStyle.Width, "100%");
			HtmlGenericControlEx.SetStyle(htdButtonCell, CSSStyle.Width, "1px");

			htrCtrlRow.Controls.Add(htdTextCell);
			htrCtrlRow.Controls.Add(htdButtonCell);

			hteContainer.Controls.Add(htrCtrlRow);
			cRootCtrl.Controls.Add(hteContainer);

			RenderTextControl(htdTextCell);
			RenderButtonControl(htdButtonCell);
			// it will prevent popup initialize log in runtime
			if(!Utilities.IsDesignTime())
				RenderPopupControl(this); // add to root control
			// The hidden value field is added on every render. SetupTextValue reads it back on the
			// next postback.
			BuildTextHiddenData();
		}
		/// <summary>
		/// Load data from hidden Html Controls.
		/// </summary>
		protected virtual void LoadDataFromHidden()
		{
			// Text is the only value restored from the form. Overrides can add more fields.
			SetupTextValue();
		}
		/// <summary>
		/// Add Standard EventHandlers.
		/// </summary>
		protected void AddContainerStandardEventHandlers(Control cControl)
		{
			// Mouse-over and mouse-out on the container call the client object's handlers, which
			// switch between the DefCssClass and HoverCssClass values.
			string sBase = ClientScriptManager.SafeEventHandlerBase;

			string sEventHandler = sBase+c_sEventHandlerDefault_OnMouseOver;
			HtmlGenericControlEx.SetOnMouseOver(cControl,sEventHandler);

			sEventHandler = sBase+c_sEventHandlerDefault_OnMouseOut;
			HtmlGenericControlEx.SetOnMouseOut(cControl,sEventHandler);
		}
		/// <summary>
		/// Add Standard EventHandlers.
		/// </summary>
		protected void AddButtonStandardEventHandlers(Control cControl)
		{
			string sBase = ClientScriptManager.SafeEventHandlerBase;

			string sEventHandler = sBase+c_sEventHandlerDefault_OnMouseDown;
			HtmlGenericControlEx.SetOnMouseDown(cControl,sEventHandler);

			sEventHandler = sBase+c_sEventHandlerDefault_OnClick;
			HtmlGenericControlEx.SetOnClick(cControl,sEventHandler);
		}
		/// <summary>
		/// Add Standard EventHandlers.
		/// </summary>
		protected void AddTextBoxStandardEventHandlers(Control cControl)
		{
			string sBase = ClientScriptManager.SafeEventHandlerBase;

			string sEventHandler = sBase+c_sEventHandlerDefault_OnChange;
			// The onchange handler lets the client object react to edits in the text input.
			HtmlGenericControlEx.SetCustomAttribute(cControl, "onchange", sEventHandler);
		}

		public void RaisePostBackEvent(string sEventArgument)
		{
			if(!Utilities.IsStringEmpty(sEventArgument))
			{
				//get event name index
				//we use '|' as separator
				string sSeparator = "|";
				// Splitting into at most two parts keeps any "|" inside the argument.
				// "textchange|a|b" gives the name "textchange" and the argument "a|b", and
				// "textchange" alone gives an empty argument. An empty or null argument raises
				// nothing.
				string[] srStrings = sEventArgument.Split(sSeparator.ToCharArray(), 2);
				string sEventName = srStrings[0];
				string sCustomArg = srStrings.Length>1?srStrings[1]:"";

				HandleEvents(sEventName, sCustomArg);
			}
		}
		/// <summary>
		/// Private help function for RaisePostBackEvent.
		/// </summary>
		protected virtual void HandleEvents(string sEventName, string sEventArgument)
		{
			// send event depending on the type of event
			if(sEventName == "textchange")
			{
				// Only the "textchange" name is recognised and other names are ignored. The new
				// text comes from the postback argument; this handler does not assign it to Text.
				string sNewText = sEventArgument;
				GenericDropDownTextChangeEventArg e = new GenericDropDownTextChangeEventArg(this, sNewText);
				OnTextChanged(e);  
			}
		}
		internal virtual GenericDropDownClientScriptManager CreateClientScriptManager()
		{
			// The manager receives ID, ClientID and ClientObjectID in that order and builds the
			// client object names and constructor code from them.
			GenericDropDownClientScriptManager retMgr = new GenericDropDownClientScriptManager(this.ID, ClientID, ClientObjectID);
			return retMgr;
		}

		/// <summary>
		/// Private help function for Render.
		/// </summary>
		private void RegisterClientImages()
		{
			WebResourceManager manager = WebResourceManager;

			// Each entry is cast to DictionaryEntry, so ResolvedImageURLs must enumerate as a
			// dictionary. Entries whose URL is empty are skipped.
			System.Collections.IEnumerator enumImages = manager.ResolvedImageURLs.GetEnumerator();
			while(enumImages.MoveNext())
			{
				System.Collections.DictionaryEntry entry = (System.Collections.DictionaryEntry) enumImages.Current;
				string sUrlValue = entry.Value.ToString();
				if(!Utilities.IsStringEmpty(sUrlValue))
				{
					ClientScriptManager.SetupImageRegistration(sUrlValue);
				}
			}

		}

		/// <summary>
		/// Help function to render the Text Control.
		/// </summary>
		private void RenderTextControl(Control ctrlConrainer)
		{
			// The text input gets ID + "_text" and an empty name. The server reads the text from
			// the "_value" hidden field, not from this input.
			TextControl.ID = ID + c_sControlTextISuffixs;
			HtmlGenericControlEx.SetName(TextControl, "");
			ctrlConrainer.Controls.Add(TextControl);

			// set client attributes
			if(!Utilities.IsStringEmpty(Text))
				HtmlGenericControlEx.SetCustomAttribute(TextControl, c_sTextAttrName, Text);

			if(AutoPostBackOnTextChanged)
				HtmlGenericControlEx.SetCustomAttribute(this, c_sAutoPostBackOnTextChangedAttrName, AutoPostBackOnTextChanged.ToString());
			
			if(!AllowTextEditing)
				HtmlGenericControlEx.SetCustomAttribute(TextControl, c_sReadOnlyAttrName, true.ToString());

			// client-side events
			if(!Utilities.IsStringEmpty(ClientSideOnTextChanged))
				HtmlGenericControlEx.SetCustomAttribute(this, c_sClientSideEvent_OnTextChanged, ClientSideOnTextChanged);
			// add Client Evetns handler for this control
			if (!Utilities.IsStringEmpty(ClientSideOnBeforePopupShow))
				HtmlGenericControlEx.SetCustomAttribute(this, c_sClientSideEvent_OnBeforePopupShow, ClientSideOnBeforePopupShow);
			if (!Utilities.IsStringEmpty(ClientSideOnPopupShown))
				HtmlGenericControlEx.SetCustomAttribute(this, c_sClientSideEvent_OnPopupShown, ClientSideOnPopupShown);

			// Same class pattern as the container: the class and DefCssClass are set when
			// non-empty, and HoverCssClass only when it differs.
			string defCssClass = TextBoxCssClass;
			string hovCssClass = TextBoxHoverCssClass;
			if(!Utilities.IsStringEmpty(defCssClass))
			{
                HtmlGenericControlEx.SetClassName(TextControl, defCssClass);
				HtmlGenericControlEx.SetCustomAttribute(TextControl, 
					c_sDefCSSClassAttrName, defCssClass);
			}
			if(!Utilities.IsStringEmpty(hovCssClass)  &&  hovCssClass!=defCssClass)
				HtmlGenericControlEx.SetCustomAttribute(TextControl, 
					c_sHovCSSClassAttrName, hovCssClass);

            HtmlGenericControlEx.SetStyle(TextControl, CSSStyle.Width, "100%");

			// assign standard event handlers
			AddTextBoxStandardEventHandlers(TextControl);
		}

		/// <summary>
		/// Help function to render the Button.
		/// </summary>
		private void RenderButtonControl(Control ctrlConrainer)
		{
			ButtonControl.ID = ID + c_sControlButtonISuffixs;
			ButtonImageControl.ID = ID + c_sControlButtonImageISuffixs;
			// Uses ButtonImageSrc when given, otherwise the URL of the bundled btndown.gif.
			ButtonImageControl.Src = GetButtonImageSRC();
			// assign standard event handlers
			AddButtonStandardEventHandlers(ButtonControl);
			// set attributes
			HtmlGenericControlEx.SetCustomAttribute(ButtonControl, "hideFocus", "true");
			HtmlGenericControlEx.SetStyle(ButtonControl, CSSStyle.Margin, "0px");

			// css class for button
			string defCssClass = ButtonCssClass;
			string hovCssClass = ButtonHoverCssClass;
			if(!Utilities.IsStringEmpty(defCssClass))
			{
                HtmlGenericControlEx.SetClassName(ButtonControl, defCssClass);
				HtmlGenericControlEx.SetCustomAttribute(ButtonControl, 
					c_sDefCSSClassAttrName, defCssClass);
			}
			if(!Utilities.IsStringEmpty(hovCssClass)  &&  hovCssClass!=defCssClass)
				HtmlGenericControlEx.SetCustomAttribute(ButtonControl, 
					c_sHovCSSClassAttrName, hovCssClass);

			// The image is nested inside the button, and the button is placed in the button cell.
			ButtonControl.Controls.Add(ButtonImageControl);
			ctrlConrainer.Controls.Add(ButtonControl);
		}
		/// <summary>
		/// Help function to render the Popup Control.
		/// </summary>
		private void RenderPopupControl(Control ctrlConrainer)
		{
			// set up the client-side Popup control parameters
			PopupControl.InitiallyShown = InitiallyPopupShown;
			PopupControl.HorizontalAlign = HorizontalAlign;
				PopupControl.RegisterClientConstructionCode = false;
			// popup position
			PopupPositionVertical posVert = PopupPositionVertical;
			PopupPositionHorizontal posHoriz = PopupPositionHorizontal;
			PopupControl.PositionVertical = posVert;
			PopupControl.PositionHorizontal = posHoriz;

			PopupControl.ID = ID + c_sControlPopupISuffixs;

			string defCssClass = PopupCssClass;

			// Height and width are applied only when set. Otherwise the popup's CSS class decides
			// its size.
			if(!PopupHeight.IsEmpty)
				HtmlGenericControlEx.SetStyle(
					PopupControl, CSSStyle.Height, PopupHeight.ToString());
			if(!PopupWidth.IsEmpty)
				HtmlGenericControlEx.SetStyle(
					PopupControl, CSSStyle.Width, PopupWidth.ToString());
			if(!Utilities.IsStringEmpty(defCssClass))
                HtmlGenericControlEx.SetClassName(PopupControl, defCssClass);

			if(Utilities.IsDesignTime())
				ctrlConrainer.Controls.Add(PopupControl);
		}
		/// <summary>
		/// Help function to render the Popup Control.
		/// </summary>
		private void AddedControlsInPopup()
		{
			// put additional controls to the Popup's control collection
			// the order is reversed on purpose due to Popup definition
			for (int i = PopupControls.Count; i>0; i--)
			{
				// Walking backwards and inserting at index 0 keeps the declared order ahead of any
				// existing popup children. [A, B, C] inserts C, then B, then A, giving A, B, C.
				Control oChildControl = PopupControls[i-1];
				PopupControl.Controls.AddAt(0, oChildControl);
			}
		}

		/// <summary>
		/// help function for LoadDataFromHidden. Construct a hidden HTMLInputText
		/// and attach to this control.
		/// </summary>
		private void BuildTextHiddenData()
		{
			HtmlInputHidden tbText = new HtmlInputHidden();
			tbText.ID = ID + "_value";
			// A null or empty Text is written as an empty value attribute.
			string sText = Utilities.IsStringEmpty(Text)? string.Empty : Text;
			HtmlGenericControlEx.SetCustomAttribute(tbText, c_sTextAttrName, sText);

			this.Controls.Add(tbText);
		}

        private string GetButtonImageSRC()
		{
			string image = ButtonImageSrc;
			// Only an empty string selects the bundled image. Any other value is used as given.
			if("" == ButtonImageSrc)
				image = WebResourceManager.GetWebResourceUrl(Syncfusion.Web.UI.WebControls.Tools.Common.EResourceFileType.Image, 
					Syncfusion.Web.UI.WebControls.Tools.Common.EResourceScope.GlobalSettings, "btndown.gif");
			else
				image = ButtonImageSrc;

			return image;
		}
        private void StoreImages()
		{
			WebResourceManager.SetResourceOutputPath((EResourceFileType.Image), ImageFilesPath);
			// btndown.gif is the one image registered, matching the default in GetButtonImageSRC.
			string[] aImages = {"btndown.gif"};
			WebResourceManager.SetResourceImageData(aImages);
		}

		// get this control's value from Hidden
		private void SetupTextValue()
		{
			NameValueCollection col = Context.Request.Form;
			// The posted field is keyed by UniqueID plus "_value", the name expected for the
			// hidden input built by BuildTextHiddenData. A missing field sets Text to an empty
			// string.
			string value = col[UniqueID + "_value"];

			// we should directly load our data into members
			Text = Utilities.IsStringEmpty(value)? string.Empty :value;
		}

		protected void RenderDesignTimeStyles()
		{
			if(Utilities.IsDesignTime())
				{
					string sDesignStyles = "";

					if(!Utilities.IsStringEmpty(sDesignStyles))
					{
						HtmlStyleElement hsDesignStyles = new HtmlStyleElement();
						hsDesignStyles.InnerHtml = sDesignStyles;
						Controls.Add(hsDesignStyles);
					}
				}			
		}

		protected void BuildCSSLinkElements()
		{
		}

		/// <summary>
		/// Wraps the CSS text of the named resource file in a style element and registers it once
		/// for the page.
		/// </summary>
		protected void RenderCSSFromResource(string sCSSFileName)
		{
			// there is a resource instead and we render it directly
			HtmlStyleElement hseStyle = new HtmlStyleElement();

			hseStyle.InnerHtml = WebResourceManager.
                GetResourceBodyString(EResourceFileType.Style, EResourceScope.GlobalSettings, sCSSFileName);

			RegisterPageCSS(sCSSFileName, hseStyle);
		}
		protected void RegisterPageCSS(string sCSSFileName, HtmlControl hcCtrl)
		{
			string sResolvedCSSFileName = WebResourceManager.GetResourcePath(
                EResourceFileType.Style, EResourceScope.GlobalSettings, sCSSFileName);
			IHTMLUniquePerPage pairCSSs = WebResourceManager.PageCSSs;

			// Registration is keyed by the resolved resource path, so several controls using the
			// same file emit one style block.
			if(!pairCSSs.IsRegistered(sResolvedCSSFileName))
			{
				string sCSSCode = Utilities.GetControlHtml(hcCtrl);

				pairCSSs.Register(
					sResolvedCSSFileName,
					sCSSCode,
                    EResourceScope.Inline);
			}
		}

		private Control SetRootControl()
		{
			// At design time the markup goes into a new block element added as a child. At runtime
			// this control itself is the root.
			Control rootCtrl = null;
			if(Utilities.IsDesignTime())
			{
				// use Block
				HtmlBlockElement hbeRootElement = new HtmlBlockElement();
				this.Controls.Add(hbeRootElement);
				rootCtrl = hbeRootElement;
			}
			else
				rootCtrl = this;
			return rootCtrl;
		}
		#region Event Handlers with corresponding delegates
		/// <summary>
		/// Call this function when the GenericDropDown text is changed.
		/// </summary>
		protected void OnTextChanged(GenericDropDownTextChangeEventArg e)
		{
			// Raised only when at least one handler is attached, otherwise the event is ignored.
			if (TextChanged != null)
				TextChanged(this, e);
		}
		#endregion
	}
}

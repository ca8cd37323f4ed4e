using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.PopupControl;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Popup panel bound to a parent element and positioned relative to it.
	/// </summary>
	[
	ToolboxBitmap(typeof(PopupControlContainer), "ToolboxIcons.PopupControlContainer.bmp"), 
	ToolboxDataAttribute("<{0}:PopupControlContainer runat=server></{0}:PopupControlContainer>"), 
	ParseChildrenAttribute(false), 
	PersistChildrenAttribute(true)
	]
	public class PopupControlContainer : PopupControl.PopupBase
	{
		#region Declarations
		/// <summary>
		/// Attribute names read by the client script for positioning.
		/// </summary>
		private const string										c_sClientCEVAttribute_PositionHorizontal	= "PositionHorizontal";
		private const string										c_sClientCEVAttribute_PositionVertical		= "PositionVertical";
		private PreRenderingContext									m_prcContext			= null;
		private PopupControl.PopupControlContainerClientScriptManager		m_pccsmScriptManager	= null;
		#endregion
	
		#region Constructors & Destructor
		/// <summary>Creates new instance of 
		/// <see cref="PopupControlContainer"/> Popup.</summary>
		public PopupControlContainer() : base()
		{
		}
		#endregion
		#region Public Properties

		///<summary>
		/// <b>ParentControlID</b> property gets/sets the identifier of element to which
		/// this popup is bound: <b>String</b> value.</summary>
		[
		Browsable(true),
		Bindable(true),
		Description("ID of the element to which this popup is bound."),
		CategoryEx(CategoryExAttribute.ECategory.Behavior),
		DefaultValue("")
		]
		public string ParentControlID
		{
			get	{return (string)GetViewStateValue("ParentControlID", "");}
			set	{SetViewStateValue("ParentControlID", value != null ? value.Trim() : string.Empty, "");}
		}

		///<summary>
		/// <b>PositionHorizontal</b> property gets/sets the Popup horizontal position relative to the Parent Control: 
		/// <see cref="PopupPositionHorizontal"/> value.</summary>
		[
		Browsable(true),
		Bindable(true),
		Description("The horizontal position relative to the Parent Control"),
		CategoryEx(CategoryExAttribute.ECategory.Layout),
		DefaultValue(PopupDefaults.PositionHorizontal)
		]
		public PopupPositionHorizontal PositionHorizontal
		{
			get {return (PopupPositionHorizontal)GetViewStateValue(c_sClientCEVAttribute_PositionHorizontal, PopupDefaults.PositionHorizontal);}
			set {SetViewStateValue(c_sClientCEVAttribute_PositionHorizontal, value, PopupDefaults.PositionHorizontal);}
		}

		///<summary>
		///<b>PositionVertical</b> property gets/sets the Popup vertical position relative to the Parent Control: 
		/// <see cref="PopupPositionVertical"/> value.</summary>
		[
			Browsable(true),
			Bindable(true),
			Description("The vertical position relative to the Parent Control"),
			CategoryEx(CategoryExAttribute.ECategory.Layout),
			DefaultValue(PopupDefaults.PositionVertical)
		]
		public PopupPositionVertical PositionVertical
		{
			get {return (PopupPositionVertical)GetViewStateValue(c_sClientCEVAttribute_PositionVertical, PopupDefaults.PositionVertical);}
			set {SetViewStateValue(c_sClientCEVAttribute_PositionVertical, value, PopupDefaults.PositionVertical);}
		}
		#endregion
		#region Internal Properties

		/// <summary>
		/// <b>PreRenderingContext</b> gets the preRendering context.
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		internal PreRenderingContext PreRenderingContext
		{
			get
			{
				if (m_prcContext == null)
				{
					// Created lazily on first use so the Page is available when the resource
					// manager is built.
					m_prcContext	= CreatePreRenderingContext();
				}
				return m_prcContext;
			}
		}

		#endregion
		#region Protected Properties

		/// <summary>
		/// <b>WebResourceManager</b> property gets the web resource manager for this control.
		/// </summary>
		[
		Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		protected WebResourceManager WebResourceManager
		{
			get
			{
				WebResourceManager	wrmResult	= PreRenderingContext.WebResources;
				return wrmResult;
			}
		}

		/// <summary>
		/// <b>TagKey</b> property returns the HTML tag wrappeing the popup control.
		/// </summary>
		protected override HtmlTextWriterTag TagKey
		{
			get 
			{ 
				// Div is used at design time and for IE; other browsers get a span.
				HtmlTextWriterTag htwResult				= HtmlTextWriterTag.Div;

				if (!Utilities.IsDesignTime())
				{
					BrowserCapabilities bcCurrent		= new BrowserCapabilities(Page.Request);
					if (!bcCurrent.IsBrowserIE)
						htwResult						= HtmlTextWriterTag.Span;
				}
				return htwResult; 
			}
		}
		#endregion
		#region Overridden Methods	
		/// <summary>
		/// Used to store information about control's resources filed on before ASP.NET PreRender render stage.
		/// </summary>
		/// <param name="e">The EventArgs that contains the event data.</param>
		protected override void OnPreRender(EventArgs e)
		{
			// The output path must be set before scripts are built so their links use
			// ScriptFilesPath.
			WebResourceManager.SetResourceOutputPath(EResourceFileType.ScriptFile, ScriptFilesPath);

			BuildScriptElements(PreRenderingContext);
			// Flushing after building registers the collected scripts on the page before the base
			// pre-render.
			WebResourceManager.FlushRegistrationData();
			base.OnPreRender (e);
		}

		/// <summary>
		/// Renders this control to a given HtmlTextWriter.
		/// </summary>
		/// <param name="writer">
		/// A <b>HtmlTextWriter</b> that contains the form field stream content output for this control.
		/// </param>
		protected override void Render(HtmlTextWriter writer) 
		{
			// The parent ID is resolved to its client ID so the client object can locate the
			// target element.
			m_pccsmScriptManager			= new PopupControl.PopupControlContainerClientScriptManager(ID, GetOutsideControlClientID(this.ParentControlID), ClientID, ClientObjectID);
			// The startup script key is derived from ClientID, so each popup registers its
			// construction code only once.
			if (RegisterClientConstructionCode)
				WebResourceManager.RegisterStartupScript(this, WebResourceManager.GenerateKeyUniqueID(ClientID), m_pccsmScriptManager.ControlConstructionCode);
			
			// The terminator element marks the end of the popup content for the client script; it
			// is added during render, after view state has been saved.
			HtmlControl						hicTerminator	= new HtmlInlineElement();
			hicTerminator.ID							= m_pccsmScriptManager.GetTerminatorID();
			Controls.Add(hicTerminator);

			base.Render(writer);
		}

		#endregion

		#region Internal Functions
		/// <summary>
		/// Each call creates a new manager and context; the property caches the first.
		/// </summary>
		internal PreRenderingContext CreatePreRenderingContext()
		{
			WebResourceManager		wrmResult	= new PopupControl.PopupControlContainerWebResourceManager(Page);
			return new PreRenderingContext(Page, wrmResult);
		}
		#endregion
		#region Protected Methods
		
		/// <summary>
		/// Sets up common for Popups attributes rendered with its HTML
		/// </summary>
		protected override void SetupCommonPopupAttributes()
		{
			base.SetupCommonPopupAttributes ();
			// Only non-default positions are rendered; the client falls back to Near and Bottom
			// when absent.
			if (PositionHorizontal != PopupPositionHorizontal.Near)
				Attributes.Add(c_sClientCEVAttribute_PositionHorizontal, PositionHorizontal.ToString());
			if (PositionVertical != PopupPositionVertical.Bottom)
				Attributes.Add(c_sClientCEVAttribute_PositionVertical, PositionVertical.ToString());
		}
		#endregion
		#region Private Methods
		/// <summary>
		/// The cast assumes the context was created by CreatePreRenderingContext with a popup
		/// container manager.
		/// </summary>
		private void BuildScriptElements(PreRenderingContext prcContext)
		{
			((prcContext.WebResources as PopupControl.PopupControlContainerWebResourceManager)).BuildScriptElements();
		}		
		#endregion
	}
}

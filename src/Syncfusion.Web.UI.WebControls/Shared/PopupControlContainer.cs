using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security;
using System.Security.Permissions;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Shared.PopupControl;

namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// <para>Represents the server component for the PopupControl.</para>
	/// <para>The server component handles the properties of the popup, and all changes that need to happen on the server side.</para>
	/// <para>This class can be seen as a container for the PopupControl. You may add a link button to be displayed in the Popup, upon a click of which the popup will fade. Please see WaitPopup for a control that automatically pops up when it's displayed.</para>
	/// </summary>
	[
		ClientControlType("Syncfusion.Web.UI.Popup"),
		System.ComponentModel.Designer(typeof(PopupControlContainerDesigner)),
		ToolboxData("<{0}:PopupControlContainer runat=server Height=\"50px\" Width=\"125px\"></{0}:PopupControlContainer>"),
		System.Drawing.ToolboxBitmap(typeof(Utilities), "ToolboxIcons.PopupControlContainer.bmp"),
		ParseChildren(false),
		PersistChildren(true)
	]
	public class PopupControlContainer : PopupBase
	{
		/// <summary>
		/// The same key names the view-state entry and the custom attribute sent to the client, so
		/// renaming it changes both.
		/// </summary>
		private const string	c_sClientCEVAttribute_PositionHorizontal = "PositionHorizontal";
		private const string	c_sClientCEVAttribute_PositionVertical = "PositionVertical";

		/// <summary>
		/// Created lazily on first access and reused, so pre-render and resource registration share
		/// one resource manager.
		/// </summary>
		private PreRenderingContext		m_prcContext = null;

		public PopupControlContainer()
		{
		}

		/// <summary>
		/// Get/Set the ID of the Parent Control to bind the popup to.
		/// </summary>
		[
		System.ComponentModel.Description("ID of the element to which this popup is bound."),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Bindable(true),
		System.Web.UI.IDReferenceProperty,
		CategoryEx(CategoryExAttribute.ECategory.Behavior),
		System.ComponentModel.DefaultValue(""),
		ClientPropertyName("parentControlId"),
		ExtenderControlProperty
		]
		public string ParentControlID
		{
			get
			{
				return (string) GetViewStateValue( "ParentControlID" , PopupDefaults.ParentControlID );
			}
			set
			{
				// Null is stored as an empty string and other values are trimmed, so " btn1 "
				// binds to "btn1".
				SetViewStateValue( "ParentControlID" , value != null ? value.Trim() : string.Empty , PopupDefaults.ParentControlID );
			}
		}

		/// <summary>
		/// The horizontal position relative to the Parent Control
		/// </summary>
		[
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DefaultValue(PopupDefaults.PositionHorizontal),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Description("The horizontal position relative to the Parent Control"),
		CategoryEx(CategoryExAttribute.ECategory.Layout)
		]
		public PopupPositionHorizontal PositionHorizontal
		{
			get
			{
				// Near is the fallback when nothing is stored, matching
				// PopupDefaults.PositionHorizontal and the default skipped when writing client
				// attributes.
				return ( PopupPositionHorizontal )GetViewStateValue( c_sClientCEVAttribute_PositionHorizontal , PopupPositionHorizontal.Near );
			}
			set
			{
				SetViewStateValue( c_sClientCEVAttribute_PositionHorizontal , value , PopupPositionHorizontal.Near );
			}
		}

		/// <summary>
		/// The vertical position relative to the Parent Control
		/// </summary>
		[
		System.ComponentModel.DefaultValue(PopupDefaults.PositionVertical),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Description("The vertical position relative to the Parent Control"),
		CategoryEx(CategoryExAttribute.ECategory.Layout)
		]
		public PopupPositionVertical PositionVertical
		{
			get
			{
				// Bottom is the fallback when nothing is stored, matching
				// PopupDefaults.PositionVertical and the client-attribute check below.
				return ( PopupPositionVertical )GetViewStateValue( c_sClientCEVAttribute_PositionVertical , PopupPositionVertical.Bottom );
			}
			set
			{
				SetViewStateValue( c_sClientCEVAttribute_PositionVertical , value , PopupPositionVertical.Bottom );
			}
		}

		/// <summary>
		///		Provides functionality to pre-render declared CSS and Javascript content programatically.
		/// </summary>
		[
		System.ComponentModel.Browsable(false),
		System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )
		]
		internal PreRenderingContext PreRenderingContext
		{
			get
			{
				// The context holds the page reference at creation, so it is built on first use
				// rather than in the constructor, when Page is not yet set.
				if( m_prcContext == null )
				{
					m_prcContext = CreatePreRenderingContext();
				}
				return m_prcContext;
			}
		}

		[
		System.ComponentModel.Browsable(false),
		System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )
		]
		protected WebResourceManager WebResourceManager
		{
			get
			{
				WebResourceManager wrmResult = this.PreRenderingContext.WebResources;
				return wrmResult;
			}
		}

		protected override System.Web.UI.HtmlTextWriterTag TagKey
		{
			get
			{
				System.Web.UI.HtmlTextWriterTag tagResult = System.Web.UI.HtmlTextWriterTag.Div;
				Utilities.IsDesignTime();
				return tagResult;
			}
		}

		/// <summary>
		/// OnPreRender is the earliest point to set up any final settings that need to be done before the control is rendered.
		/// </summary>
		/// <param name="e">Any additional parameters that an event may pass.</param>
		protected override void OnPreRender(System.EventArgs e)
		{
			// Scripts are registered before flushing so the flush includes popupcont.js and the
			// common script sets.
			BuildScriptElements( this.PreRenderingContext );
			this.WebResourceManager.FlushRegistrationData();
			base.OnPreRender(e);
		}

		internal override PopupBaseAutoFormatImpl CreateautoFormatImpl()
		{
			PopupBaseAutoFormatImpl af = new PopupControlContainerAutoFormatImpl( this );
			return af;
		}

		/// <summary>
		/// The container's client object is bound to its parent element.
		/// </summary>
		internal override PopupClientScriptManager CreateClientScriptManager()
		{
			return new PopupControlContainerClientScriptManager( this, ClientObjectId, GetOutsideControlClientID( ParentControlID ) );
		}

		protected override void RegisterResourceFiles()
		{
			// Scripts are built here too, since this path can run apart from OnPreRender.
			BuildScriptElements( this.PreRenderingContext );
			base.RegisterResourceFiles();
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender(writer);

			// The cast result is used without a null check, so the current auto format must derive
			// from PopupBaseAutoFormatSettingBase.
			if ( UseAutoFormat == true )
			{
				IAutoFormat iaf = this;
				PopupBaseAutoFormatSettingBase popupbaseformatsetting = iaf.GetCurrentAutoFormat() as PopupBaseAutoFormatSettingBase;
				writer.AddStyleAttribute( HtmlTextWriterStyle.BackgroundColor , popupbaseformatsetting.BackgroundColor );
				writer.AddStyleAttribute( HtmlTextWriterStyle.BorderColor , popupbaseformatsetting.BorderColor );
				// A width of 2 is written as "2px"; the border style is forced to solid so the
				// color and width show.
				writer.AddStyleAttribute( HtmlTextWriterStyle.BorderWidth , popupbaseformatsetting.BorderWidth + "px" );
				writer.AddStyleAttribute( HtmlTextWriterStyle.BorderStyle, "solid" );

				string sFilterString = popupbaseformatsetting.GetShadowFilter();
				// The filter style is written only when a shadow filter string exists.
				if ( !Utilities.IsStringEmpty(sFilterString) )
				{
					writer.AddStyleAttribute( HtmlTextWriterStyle.Filter, sFilterString );
				}
			}
		}

		internal PreRenderingContext CreatePreRenderingContext()
		{
			WebResourceManager wrmResults = new PopupControlContainerWebResourceManager( this );
			PreRenderingContext prcResults = new PreRenderingContext( this.Page , wrmResults );
			return prcResults;
		}

		/// <summary>
		/// Render all custom attributes.
		/// </summary>
		protected override void SetupCommonPopupAttributes()
		{
			base.SetupCommonPopupAttributes ();
			// Only non-default positions are sent; the client must treat a missing attribute as
			// Near or Bottom.
			if( PositionHorizontal != PopupPositionHorizontal.Near )
			{
				ScriptDataWriter.SetCustomAttribute( this , c_sClientCEVAttribute_PositionHorizontal , PositionHorizontal.ToString() );
			}

			if( PositionVertical != PopupPositionVertical.Bottom )
			{
				ScriptDataWriter.SetCustomAttribute( this , c_sClientCEVAttribute_PositionVertical , PositionVertical.ToString() );
			}
		}

		private void BuildScriptElements( PreRenderingContext prcContext )
		{
			// The cast assumes the context was made by CreatePreRenderingContext; any other
			// manager type gives null and throws on the next line.
			PopupControlContainerWebResourceManager wrmResources = prcContext.WebResources as PopupControlContainerWebResourceManager;
			wrmResources.BuildScriptElements();
		}
	}
}

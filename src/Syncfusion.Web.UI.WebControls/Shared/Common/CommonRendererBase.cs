using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.HTML;

namespace Syncfusion.Web.UI.WebControls.Shared.Common
{
	/// <summary>
	/// The base of the controls' renderers: it keeps the host control, and holds the helpers that
	/// put a control's style sheets and script data into its output.
	/// </summary>
	public abstract class CommonRendererBase
	{
		private WebControl m_ctrlHost;

		protected CommonRendererBase( WebControl ctrlHost )
		{
			m_ctrlHost = ctrlHost;
		}

		/// <summary>
		/// The control rendered.
		/// </summary>
		public WebControl HostControl
		{
			get { return m_ctrlHost; }
		}

		/// <summary>
		/// Whether the host shows one of its auto formats (an <see cref="IAutoFormat"/> host with
		/// a format other than None).
		/// </summary>
		protected bool UseAutoFormat
		{
			get
			{
				IAutoFormat iAutoFormat = m_ctrlHost as IAutoFormat;
				return iAutoFormat != null && iAutoFormat.AutoFormat != "None";
			}
		}

		/// <summary>
		/// Registers the scripts and resources the control needs, before it renders.
		/// </summary>
		public virtual void PreRender( PreRenderingContext prcContext )
		{
		}

		/// <summary>
		/// Builds the control's output.
		/// </summary>
		public virtual void Render( RenderingContext rcContext )
		{
		}

		/// <summary>
		/// Adds the host's style sheets to the host's output.
		/// </summary>
		public void RenderStylesIntoControl( RenderingContext rcContext, string sCustomCSS, string sDefaultCSS, string sBaseCSS )
		{
			RenderControlBuiltinStyle( m_ctrlHost, m_ctrlHost, rcContext.WebResources, sCustomCSS, sDefaultCSS, sBaseCSS );
		}

		/// <summary>
		/// Adds a control's style sheets, as links, to a container of its output.
		/// </summary>
		public static void RenderControlBuiltinStyle( WebControl ctrlHost, Control ctrlContainer, WebResourceManager wrmResources,
			string sCustomCSS, string sDefaultCSS, string sBaseCSS )
		{
			foreach( string sUrl in GetBuiltinStyleUrls( ctrlHost, wrmResources, sCustomCSS, sDefaultCSS, sBaseCSS ) )
				RenderStyleLinkElement( ctrlContainer, sUrl );
		}

		/// <summary>
		/// Writes a control's style sheets, as links, to the output.
		/// </summary>
		public static void RenderControlBuiltinStyle( WebControl ctrlHost, HtmlTextWriter writer, WebResourceManager wrmResources,
			string sCustomCSS, string sDefaultCSS, string sBaseCSS )
		{
			foreach( string sUrl in GetBuiltinStyleUrls( ctrlHost, wrmResources, sCustomCSS, sDefaultCSS, sBaseCSS ) )
			{
				HtmlLinkElement link = new HtmlLinkElement();
				link.HRef = sUrl;
				link.RenderControl( writer );
			}
		}

		/// <summary>
		/// The style sheets of a control: its auto format's, else its custom ones (paths of the
		/// site), else its default one; then its base one.
		/// </summary>
		private static System.Collections.Generic.List<string> GetBuiltinStyleUrls( WebControl ctrlHost, WebResourceManager wrmResources,
			string sCustomCSS, string sDefaultCSS, string sBaseCSS )
		{
			System.Collections.Generic.List<string> arrUrls = new System.Collections.Generic.List<string>();
			// The style sheets are in the control's own scope when its manager sets a root there.
			EResourceScope eScope = Utilities.IsStringEmpty( wrmResources.GetResourceRoot( EResourceFileType.CSS, EResourceScope.EmbeddedSpecific ) ) ?
				EResourceScope.Min : EResourceScope.EmbeddedSpecific;
			IAutoFormat iAutoFormat = ctrlHost as IAutoFormat;
			if( iAutoFormat != null && iAutoFormat.AutoFormat != "None" )
			{
				arrUrls.Add( wrmResources.GetWebResourceUrl( EResourceFileType.CSS, eScope, iAutoFormat.GetAutoFormatCSSLink( iAutoFormat.AutoFormat ) ) );
			}
			else if( !Utilities.IsStringEmpty( sCustomCSS ) )
			{
				foreach( string sCss in Utilities.SplitCustomCSSString( sCustomCSS ) )
				{
					if( !Utilities.IsStringEmpty( sCss ) )
						arrUrls.Add( ctrlHost.ResolveClientUrl( sCss ) );
				}
			}
			else if( !Utilities.IsStringEmpty( sDefaultCSS ) )
			{
				arrUrls.Add( wrmResources.GetWebResourceUrl( EResourceFileType.CSS, eScope, sDefaultCSS ) );
			}
			if( !Utilities.IsStringEmpty( sBaseCSS ) )
				arrUrls.Add( wrmResources.GetWebResourceUrl( EResourceFileType.CSS, eScope, sBaseCSS ) );
			return arrUrls;
		}

		/// <summary>
		/// Hands the data written for a control to its client object, once the page is built (for a
		/// script control, once the application has loaded): the script manager's code loading the
		/// attributes, then creating the object.
		/// </summary>
		public static void WriteScriptAtributes( Control ctrl, ClientScriptDataWriter oDataWriter, CommonClientScriptManager mgrScript )
		{
			if( ctrl.Page == null ) return;
			string sCode = mgrScript.BuildControlSetAttributesCode( oDataWriter.Serialize(), true );
			// A script (Ajax) control's client object exists once the application has loaded.
			if( ctrl is IScriptControl )
				sCode = "Sys.Application.add_load(function() {\n" + sCode + "});\n";
			ctrl.Page.ClientScript.RegisterStartupScript( typeof( CommonRendererBase ), ctrl.UniqueID, sCode, true );
		}

		/// <summary>
		/// Adds a style sheet link to the control's output.
		/// </summary>
		public static void RenderStyleLinkElement( Control ctrl, string sUrl )
		{
			HtmlLinkElement link = new HtmlLinkElement();
			link.HRef = sUrl;
			ctrl.Controls.Add( link );
		}
	}
}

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

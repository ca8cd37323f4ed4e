/*
 * Carries the hosting page and a web resource manager for scheduler rendering code, creating a
 * manager for the page when none is given; the pre-rendering context only passes both to the base.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Scheduler;


namespace Syncfusion.Web.UI.WebControls.Tools.Scheduler
{
	internal class RenderingContextBase
	{
		private Page m_pageHost;
		private WebResourceManager m_wrmResourceManager;

		public RenderingContextBase(Page pageHost, WebResourceManager wrmResourceManager)
		{
			m_pageHost = pageHost;
			
			// A null manager is replaced by one built for the same page, so WebResources is never
			// null after construction.
			if(wrmResourceManager == null)
				m_wrmResourceManager = new WebResourceManager(pageHost);
			else
				m_wrmResourceManager = wrmResourceManager;
		}

		internal Page Page
		{
			get{return m_pageHost;}
		}

		internal WebResourceManager WebResources
		{
			get{return m_wrmResourceManager;}
		}
	}

	internal class PreRenderingContext : RenderingContextBase
	{
		public PreRenderingContext(Page pageHost, WebResourceManager wrmResourceManager) : base(pageHost, wrmResourceManager)
		{
		}
	}
}

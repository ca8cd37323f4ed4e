/*
 * Serves as the common base for menu HTML renderers. The constructor copies the host menu's
 * browser capabilities and web resource manager into the renderer. The rendering context is built
 * from the page and that copied resource manager, and it takes the control's current auto-format
 * when the control implements IAutoFormat.
 */
using System.Web.UI;

using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common;
// Both Common namespaces name these; the renderer base (Tools.Common) works with its own.
using RenderingContext = Syncfusion.Web.UI.WebControls.Tools.Common.RenderingContext;
using IAutoFormat = Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	internal abstract class MenuRendererBase : HtmlRendererBase
	{
		// ************************************************************************
		// ************************************************************************

		public MenuRendererBase(Menu ctrlHost) : base(ctrlHost)
		{
			BrowserCaps = ctrlHost.BrowserCaps;
			WebResourceManager = ctrlHost.WebResourceManager;
		}

		protected override RenderingContext CreateRenderingContext()
		{
			MenuRenderingContext mcx = new MenuRenderingContext(Control.Page, WebResourceManager);
      // A control that does not implement IAutoFormat leaves CurrentAutoFormat at whatever
      // MenuRenderingContext sets by default.
      if (Control is IAutoFormat)
      {
        IAutoFormat iFormat = Control as IAutoFormat;
        mcx.CurrentAutoFormat = iFormat.GetCurrentAutoFormat();
      }
			return mcx;
		}

		// ------------------------------------------------------------------------
	}
}

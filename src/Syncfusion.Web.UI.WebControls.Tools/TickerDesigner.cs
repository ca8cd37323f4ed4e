using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Security.Permissions;


namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Provides the design-time HTML of the ticker control.
	/// </summary>
    public class TickerDesigner : ControlDesigner
    {
        public override string GetDesignTimeHtml()
        {
            // Wraps the base design-time HTML, so the designer shows it bold and prefixed with
            // "SFTicker".
            string Html = base.GetDesignTimeHtml();

            Html = "<b>SFTicker" + Html + "</b>";

            return Html;
        }
    }

}

/*
 * Configures the shared client script manager for the calendar by turning on CreateDefinitionCode
 * and turning off AddCreateCodeToConstructor on the base manager.
 */
using System.Web.UI;
namespace Syncfusion.Web.UI.WebControls.Shared.CalendarControl
{
    public class CalendarClientScriptManager : Syncfusion.Web.UI.WebControls.Shared.Common.CommonClientScriptManager
    {
        public CalendarClientScriptManager(Control ctrlHostControl, string sScriptObj)
            : base(ctrlHostControl,sScriptObj)
        {
			this.CreateDefinitionCode	    = true;
			this.AddCreateCodeToConstructor = false;

        }
    }
}

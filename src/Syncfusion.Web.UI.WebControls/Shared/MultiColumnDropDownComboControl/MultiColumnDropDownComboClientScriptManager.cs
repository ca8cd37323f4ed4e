/*
 * Gives the multi-column drop-down combo its own client script manager type, passing the host
 * control and script object name unchanged to the generic drop-down manager.
 */
using System.Web;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Shared.GenericDropDownControl;
using Syncfusion.Web.UI.WebControls.Shared;
namespace Syncfusion.Web.UI.WebControls.Shared.MultiColumnDropDownComboControl
{
	internal class MultiColumnDropDownComboClientScriptManager : GenericDropDownClientScriptManager
	{
		public MultiColumnDropDownComboClientScriptManager( Control ctrlHostControl, string sScriptObj ) : base( ctrlHostControl, sScriptObj )
		{
		}
	}
}

/*
 * Configures the shared client script manager for the menu, turning CreateDefinitionCode on and
 * AddCreateCodeToConstructor off when the manager is constructed.
 */
using System.Web;
using System.Web.UI;

using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	internal class ClientScriptManager : CommonClientScriptManager
	{
		// ************************************************************************
		// ************************************************************************

		public ClientScriptManager(Control ctrlHostControl, string sScriptObj) : 
			base(ctrlHostControl, sScriptObj)
		{
			CreateDefinitionCode				= true;
			AddCreateCodeToConstructor			= false;
		}
	}
}

#region Using directives

using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Shared.Common;

#endregion


namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	/// <summary>
	/// Manages all clientside Java script stuff for the GroupBar control.
	/// </summary>
	//ExternalDoc:ClassBegins
	internal class GroupBarClientScriptManager : CommonClientScriptManager
	{
		/// <summary>
		/// Initializes the GroupBar client script manager.
		/// </summary>
		public GroupBarClientScriptManager(Control ctrlHostControl, string sScriptObj)
			:base(ctrlHostControl, sScriptObj)
		{
			// The script definition is emitted, but its creation code is kept out of the client
			// constructor. This pair of settings is set here for the GroupBar.
			CreateDefinitionCode = true;
			AddCreateCodeToConstructor = false;
		}
	}
	//ExternalDoc:ClassEnds
}

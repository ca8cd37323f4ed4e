using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Event handler used for the Callback event.
	/// </summary>
	public delegate void CallbackEventHandler(object sender, CallbackEventArgs e);
	
	/// <summary>
	/// Event handler used for the Callback event.
	/// </summary>
	public delegate void CancellableCallbackEventHandler(object sender, CancellableCallbackEventArgs e);

}

using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Shared.PopupControl
{
    /// <summary>
    ///Dynamic Script engine, for the Popup.
    /// </summary>
	internal class PopupClientScriptManager : CommonClientScriptManager
	{
		public PopupClientScriptManager( PopupBase ctrlPopup , string sScriptObj ) : base( ctrlPopup , sScriptObj )
		{
			// Stops the base script manager from adding creation code to the client constructor.
			this.AddCreateCodeToConstructor = false;
		}

		/// <summary>
		/// The popup the script is written for.
		/// </summary>
		public new PopupBase HostControl
		{
			get { return (PopupBase)base.HostControl; }
		}
	}
}

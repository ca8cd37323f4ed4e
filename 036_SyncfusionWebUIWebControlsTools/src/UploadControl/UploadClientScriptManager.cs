using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.HTML;

namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl
{
	/// <summary>
	/// It represents base class for upload client script managers
	/// which are able to generate client javascript (script object, property assignment and event subscriptions)
	/// on server side.
	/// </summary>
    internal abstract class UploadScriptManagerBase : CommonClientScriptManager
	{
        public UploadScriptManagerBase(Control ctrlHost, string sScriptObj)
			: base(ctrlHost, sScriptObj)
		{
			// Every upload script manager emits the definition code for its client script object.
			this.CreateDefinitionCode = true;
		}
	}

    internal class UploadBoxClientScriptManager : UploadScriptManagerBase
	{
        public UploadBoxClientScriptManager(UploadBox ctrlHostControl, string sScriptObj)
			: base(ctrlHostControl, sScriptObj)
		{
		}
	}
}

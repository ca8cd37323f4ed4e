/*
 * Declares what a control must offer to take part in callbacks. It extends the framework's
 * ICallbackEventHandler and the script provider. It also exposes rendering, the scripts run around
 * a callback, viewstate, context and client identifiers.
 */
using System.Web;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls
{
	/// <summary>
	/// Summary description for ISFCallbackControl.
	/// </summary>
	public interface ISFCallbackControl: ICallbackEventHandler, IScriptProviderService
	{
		void EnsureChildControls();
		void RenderContents(HtmlTextWriter w);

        /// <summary>
        /// The four read-only script strings are named for points before and after a callback and
        /// before and after its response is processed.
        /// </summary>
        string BeforeCallbackScript { get; }
        string AfterCallbackScript { get; }
        string BeforeCallbackResponseProcessingScript { get; }
        string AfterCallbackResponseProcessedScript { get; }
        string StatusBarText { get; set; }

		string GetClientInstanceTypeName();
		string GetClientObjectPropertySettingScript();
		StateBag GetViewState();
        
        
        /// <summary>
		/// Gets a flag indicating if the ReflectionPermission is available for the current account.
		/// </summary>
        bool IsReflectionPermissionAvailable { get; }
		
        HttpContext Context { get; }
        bool RequiresOuterDivLogic { get; }
		string GetCallbackResultText();
		string CallbackArgs { get; }

        string ClientObjectId { get; }
        char IdSeparator { get; }
        CallbackControlEnabler CallbackEnabler { get; }

		object Tag { get; set; }

	}
}

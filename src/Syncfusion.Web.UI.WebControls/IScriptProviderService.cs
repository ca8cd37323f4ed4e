namespace Syncfusion.Web.UI.WebControls
{
	/// <summary>
	/// Summary description for IScriptProviderService.
	/// </summary>
	public interface IScriptProviderService
	{
        /// <summary>
        /// RefreshNeedsScript reports whether a refresh needs script; GetCallbackResultScript
        /// supplies that script.
        /// </summary>
        bool RefreshNeedsScript { get; }
		string GetCallbackResultScript();
	}
}

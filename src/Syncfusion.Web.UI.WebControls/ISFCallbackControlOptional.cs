namespace Syncfusion.Web.UI.WebControls
{
	/// <summary>
	/// Optional interface for a SFCallbackControl which need a property to check if
	/// postback and / or callback needs to be processed.
	/// </summary>
	public interface ISFCallbackControlOptional
	{
		/// <summary>
		/// These two flags let a control that implements this interface choose whether postbacks
		/// and callbacks are processed.
		/// </summary>
		bool EnableCallbacks { get; set; }
		bool EnablePostbacks { get; set; }
	}
}

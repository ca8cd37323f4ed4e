namespace Syncfusion.Web.UI.WebControls
{
	/// <summary>
	/// The interface to enable user to define any waitingpopup text/custom text , which can be retrieved from automatic format/or user defined text.
	/// </summary>
	public interface IWaitingPopupAutoFormat 
	{
		/// <summary>
		/// WaitingPopupAutoFormat names an automatic format, and WaitingPopupText holds the text
		/// shown in the waiting popup.
		/// </summary>
		string WaitingPopupAutoFormat
		{
			get; 
			set;
		}

		string WaitingPopupText
		{
			get; 
			set;
		}
	}
}

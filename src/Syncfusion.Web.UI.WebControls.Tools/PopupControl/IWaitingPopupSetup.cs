/*
 * Setter-only popup settings; a class that implements both this and IWaitingPopupRenderingData can
 * take values here and hand them out there.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.PopupControl
{
	#region IWaitingPopupSetup interface

	public interface IWaitingPopupSetup
	{
		PopupPositionType PositionParent 
		{
			set;
		}	

		PopupAlignType Alignment 
		{
			set;
		}	

		int OffsetX 
		{
			set;
		}	

		int OffsetY 
		{
			set;
		}	

		string DisableOnShowElementID 
		{
			set;
		}	

		int CloseTimeOut
		{
			set;
		}	
	}
	#endregion
}

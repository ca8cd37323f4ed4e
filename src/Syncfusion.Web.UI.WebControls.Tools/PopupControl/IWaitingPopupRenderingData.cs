/*
 * Getter-only popup settings that mirror the setter-only properties of IWaitingPopupSetup, with
 * identical names and types.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.PopupControl
{
	#region IWaitingPopupRenderingData interface

	public interface IWaitingPopupRenderingData
	{
		PopupPositionType PositionParent 
		{
			get;
		}	

		PopupAlignType Alignment 
		{
			get;
		}	

		int OffsetX 
		{
			get;
		}	

		int OffsetY 
		{
			get;
		}	

		string DisableOnShowElementID 
		{
			get;
		}	

		int CloseTimeOut
		{
			get;
		}	
	}
	#endregion
}

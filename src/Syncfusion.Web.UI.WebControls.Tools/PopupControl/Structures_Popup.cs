/*
 * Waiting-popup settings split into a read-only interface for rendering and a write-only one for
 * setup; a type implementing both is configured through one and rendered from the other.
 */
using System;

namespace Syncfusion.Web.UI.WebControls.Tools.PopupControl
{
	public interface IWaitingPopupRenderingData
	{
		PopupPositionType PositionParent { get; }
		PopupAlignType Alignment { get; }

		int OffsetX {get;}
		int OffsetY {get;}
		string DisableOnShowElementID {get;}
		int CloseTimeOut {get;}
		int TimeSpan {get;}
	}

	public interface IWaitingPopupSetup
	{
		PopupPositionType PositionParent { set; }
		PopupAlignType Alignment { set; }

		int OffsetX {set;}
		int OffsetY {set;}
		string DisableOnShowElementID {set;}
		int CloseTimeOut {set;}
		int TimeSpan {set;}
	}

	
}

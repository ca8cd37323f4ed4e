using System;
using Syncfusion.Web.UI.WebControls.Shared.LayoutControl;

namespace Syncfusion.Web.UI.WebControls.Shared.PopupControl
{
    /// <summary>
    /// The interface to apply the custom design to the waiting popup.
    /// </summary>
    public interface IWaitingPopupSetup
    {
		/// <summary>
		/// This is the write-only side of IWaitingPopupRenderingData, so a setup step cannot read
		/// back what it set.
		/// </summary>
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

        /// <summary>
        /// This property named TimeSpan is an int and is not System.TimeSpan.
        /// </summary>
        int TimeSpan 
		{
			set; 
		}

    }
}

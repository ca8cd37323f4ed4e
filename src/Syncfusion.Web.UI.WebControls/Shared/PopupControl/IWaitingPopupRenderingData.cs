using System;
using Syncfusion.Web.UI.WebControls.Shared.LayoutControl;

namespace Syncfusion.Web.UI.WebControls.Shared.PopupControl
{
    /// <summary>
    /// The interface to enable user to define any rendering/animation values for the waiting popup control.
    /// </summary>
    public interface IWaitingPopupRenderingData
    {
		/// <summary>
		/// This is the read-only side of the values that IWaitingPopupSetup writes.
		/// </summary>
		PopupPositionType PositionParent 
		{
			get; 
		}

		PopupAlignType Alignment 
		{
			get; 
		}

        /// <summary>
        /// OffsetX and OffsetY are whole-number shifts from the position chosen by PositionParent
        /// and Alignment.
        /// </summary>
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

        /// <summary>
        /// CloseTimeOut and TimeSpan are plain integers; this interface fixes no unit for them.
        /// </summary>
        int CloseTimeOut
        {
			get; 
		}

        int TimeSpan 
		{
			get; 
		}

    }
}

using Syncfusion.Web.UI.WebControls.Tools.Common;
namespace Syncfusion.Web.UI.WebControls.Tools.SnapControl
{
    /// <summary>
    /// used to specify the dragging style.
    /// </summary>
    public enum SnapDraggingType
    {
        /// <summary>
        ///  The FreeStyle dragging allows free movement of the
        ///  control in any direction.
        /// </summary>
        FreeStyle,
         
        /// <summary>
        ///  Restricts the dragging of the control horizontally.
        /// </summary>
        Horizontal,
        
        /// <summary>
        ///  Restricts the dragging of the control vertically.
        /// </summary>
        Vertical,

        /// <summary>
        ///  Indicates ghost control remains at original position .
        /// </summary>
        None

        
    }
}

using Syncfusion.Web.UI.WebControls.Tools.Common;
namespace Syncfusion.Web.UI.WebControls.Tools.SnapControl
{
    /// <summary>
    ///  This enumeration is used to specify the dragging mode.
    /// </summary>
    public enum SnapDraggingStyleType
    {
        // Shows a ghost image while dragging
        /// <summary>
        ///  Indicates to show a ghost image of the original
        ///  control while dragging.
        /// </summary>
        GhostCopy,
        
        /// <summary>
        ///  Indicates to show original control while dragging.
        /// </summary>
        Original,
        /// <summary>
        ///  Indicates to show the solid borders of the control while
        ///  dragging.
        /// </summary>
        SolidOutline,
        /// <summary>
        ///  Indicates to show the dotted borders of the control while
        ///  dragging
        /// </summary>
        DashedOutline,
        /// <summary>
        /// Indicates that the control will  be moved to the new position, after the display of MAtte begins
        /// </summary>
        TransparentRectangle,
        /// <summary>
        ///  Indicates ghost control remains at original position .
        /// </summary>
        None

    }
}

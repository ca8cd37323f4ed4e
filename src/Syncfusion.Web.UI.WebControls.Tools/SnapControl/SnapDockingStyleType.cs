using Syncfusion.Web.UI.WebControls.Tools.Common;
namespace Syncfusion.Web.UI.WebControls.Tools.SnapControl
{
    /// <summary>
    /// This enumeration is used to specify the docking style.
    /// </summary>
    public enum SnapDockingStyleType
    {
        /// <summary>
        ///  Indicates the the original control will be docked directly.
        /// </summary>
        Original = 1,
        /// <summary>
        ///  Indicates the control will not show the original
        ///  image while docking. Instead it will only show the
        ///  solid borders of the control. This continues until
        ///  the image is docked.
        /// </summary>
        SolidOutline,
        /// <summary>
        ///  Indicates the control will not show the original
        ///  image while docking. Instead it will only show the
        ///  dotted borders of the control. This continues until
        ///  the image is docked.
        /// </summary>
        DashedOutline,
         
        /// <summary>
        /// Indicates the control will not show anything 
        /// until the control is docked. Once the control
        /// is docked the original control will be docked.
        /// </summary>
        TransparentRectangle,

        /// <summary>
        ///  Indicates ghost control remains at original position .
        /// </summary>
        None,


    }
}

using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    /// <summary>
    /// Specifies the trigger for the <see cref="ZoomLevelChanging"/> event.
    /// </summary>
    public enum ZoomTrigger
    {
        /// <summary>
        /// Zoom is triggered using Mouse Wheel.
        /// </summary>
        MouseWheel,
        /// <summary>
        /// Zoom is triggered using Touch.
        /// </summary>
        Touch,
        /// <summary>
        /// Zoom is triggered using Program.
        /// </summary>
        Program
    }
}

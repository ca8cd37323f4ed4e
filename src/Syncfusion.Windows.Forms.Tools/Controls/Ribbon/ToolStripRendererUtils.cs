using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Layout helpers the tool strip renderers and accessible objects share.
    /// </summary>
    internal static class ToolStripRendererUtils
    {
        /// <summary>
        /// Gets the launcher button of a ribbon group in screen coordinates; empty for a strip
        /// that is no group or shows no launcher. The group keeps one launcher place whatever the
        /// render type.
        /// </summary>
        internal static Rectangle GetLauncherBounds(ToolStrip toolStrip, Office12ToolStripRenderer.ERENDERTYPE renderType)
        {
            ToolStripEx group = toolStrip as ToolStripEx;
            if (group == null || !group.ShowLauncher || !group.ShowCaption)
            {
                return Rectangle.Empty;
            }
            return group.RectangleToScreen(group.LauncherBounds);
        }
    }
}

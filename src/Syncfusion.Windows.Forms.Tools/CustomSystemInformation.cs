/*
 * Holds sizes used for frames, captions, icons and borders; only FrameBorderSize comes from the
 * system, and the rest are fixed defaults in public static fields that any code can change.
 */
using System.Windows.Forms;
using System.Drawing;

#pragma warning disable 1591

namespace Syncfusion.Windows.Forms.Tools
{
    public static class CustomSystemInformation
    {
        /// <summary>
        /// Captured once when the type initializes, so later changes to the system setting are not
        /// picked up.
        /// </summary>
        static Size frameBorderSize = SystemInformation.FrameBorderSize;
        public static Size FrameBorderSize
        {
            get { return CustomSystemInformation.frameBorderSize; }
        }
        public static int ToolWindowCaptionHeight = 18;
        public static Size ToolWindowCaptionButtonSize = new Size(16, 16);
        public static Size SmallIconSize = new Size(10, 10);
        public static Size Border3DSize = new Size(2, 2);
        public static Size BorderSize = new Size(2, 2);
    }
}
#pragma warning restore 1591

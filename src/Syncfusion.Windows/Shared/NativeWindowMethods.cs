/*
 * Declares the Win32 MonitorFromWindow import and its fallback flags, used to find the display
 * monitor showing a window.
 */
using System;
using System.Runtime.InteropServices;

namespace Syncfusion.Windows.Shared
{
    internal static class NativeWindowMethods
    {
        internal const int MONITOR_DEFAULTTOPRIMARY = 1;
        internal const int MONITOR_DEFAULTTONEAREST = 2;

        /// <summary>
        /// Flags choose the result when the window touches no monitor: 1 returns the primary
        /// monitor, 2 the nearest one.
        /// </summary>
        [DllImport(dllName: "user32.dll", ExactSpelling = false)]
        internal static extern IntPtr MonitorFromWindow(IntPtr handle, int flags);
    }
}

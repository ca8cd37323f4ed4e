using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Syncfusion.Windows.Forms.Tools.Win32API
{
    /// <summary>
    /// A window rectangle as the Windows API gives it (left, top, right, bottom).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;

        public RECT(int left, int top, int right, int bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }

        public int Width
        {
            get { return right - left; }
        }

        public int Height
        {
            get { return bottom - top; }
        }

        public Size Size
        {
            get { return new Size(Width, Height); }
        }
    }

    /// <summary>
    /// The user32 and gdi32 entry points the tool strip renderers call.
    /// </summary>
    public static class WindowsAPI
    {
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetWindowRect(IntPtr hWnd, ref RECT rect);
    }
}

using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// Handles the touch gestures sent to the grid window: a pan scrolls the grid.
    /// </summary>
    public class GridTouchController
    {
        private const int GID_BEGIN = 1;
        private const int GID_PAN = 4;
        private readonly ObdeDex grid;
        private int lastX;
        private int lastY;

        public GridTouchController(ObdeDex grid)
        {
            this.grid = grid;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct GESTUREINFO
        {
            public int cbSize;
            public int dwFlags;
            public int dwID;
            public IntPtr hwndTarget;
            public short x;
            public short y;
            public int dwInstanceID;
            public int dwSequenceID;
            public long ullArguments;
            public int cbExtraArgs;
        }

        [DllImport("user32.dll")]
        private static extern bool GetGestureInfo(IntPtr hGestureInfo, ref GESTUREINFO pGestureInfo);

        /// <summary>
        /// Accepts the gesture notification; the default gestures are kept.
        /// </summary>
        public void OnGestureNotify(ref Message m)
        {
            m.Result = IntPtr.Zero;
        }

        /// <summary>
        /// Scrolls the grid by the distance the pan gesture moved.
        /// </summary>
        public void OnGesture(ref Message m)
        {
            GESTUREINFO info = new GESTUREINFO();
            info.cbSize = Marshal.SizeOf(typeof(GESTUREINFO));
            if (!GetGestureInfo(m.LParam, ref info))
                return;
            if (info.dwID == GID_BEGIN)
            {
                lastX = info.x;
                lastY = info.y;
            }
            else if (info.dwID == GID_PAN)
            {
                grid.ScrollRows.ScrollBar.Value += lastY - info.y;
                grid.ScrollColumns.ScrollBar.Value += lastX - info.x;
                lastX = info.x;
                lastY = info.y;
            }
        }
    }
}

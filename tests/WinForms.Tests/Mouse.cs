using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace WinForms.Tests
{
    /// <summary>
    /// Test helper: a click of the left button at a point of a control, its mouse messages
    /// (move, down, up) sent through the control's window procedure as for a real click.
    /// </summary>
    internal static class Mouse
    {
        private static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

        public static void Click(Control control, Point point)
        {
            IntPtr position = (IntPtr)((point.Y << 16) | (point.X & 0xffff));
            foreach (int message in new[] { 0x200, 0x201, 0x202 })
            {
                wndProc.Invoke(control, new object[] { Message.Create(control.Handle, message, message == 0x202 ? IntPtr.Zero : (IntPtr)1, position) });
            }
            Application.DoEvents();
        }

        public static Point Centre(Rectangle bounds)
        {
            return new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
        }
    }
}

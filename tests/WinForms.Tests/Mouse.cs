using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace WinForms.Tests
{
    /// <summary>
    /// Test helper: mouse messages sent through a control's window procedure as for a real
    /// mouse: a click of the left button (move, down, up), a drag, or one message.
    /// </summary>
    internal static class Mouse
    {
        private static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

        public static void Click(Control control, Point point)
        {
            IntPtr position = Position(point);
            foreach (int message in new[] { 0x200, 0x201, 0x202 })
            {
                wndProc.Invoke(control, new object[] { Message.Create(control.Handle, message, message == 0x202 ? IntPtr.Zero : (IntPtr)1, position) });
            }
            Application.DoEvents();
        }

        /// <summary>A drag with the left button: move, press, move with the button down, release.</summary>
        public static void Drag(Control control, Point from, Point to)
        {
            foreach (var step in new[] { Tuple.Create(0x200, from, 0), Tuple.Create(0x201, from, 1), Tuple.Create(0x200, to, 1), Tuple.Create(0x202, to, 0) })
            {
                wndProc.Invoke(control, new object[] { Message.Create(control.Handle, step.Item1, (IntPtr)step.Item3, Position(step.Item2)) });
            }
            Application.DoEvents();
        }

        /// <summary>A mouse message at a point of the control, with the buttons given (1 = left).</summary>
        public static void Send(Control control, int message, Point point, int buttons)
        {
            wndProc.Invoke(control, new object[] { Message.Create(control.Handle, message, (IntPtr)buttons, Position(point)) });
            Application.DoEvents();
        }

        private static IntPtr Position(Point point)
        {
            return (IntPtr)((point.Y << 16) | (point.X & 0xffff));
        }

        public static Point Centre(Rectangle bounds)
        {
            return new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
        }
    }
}

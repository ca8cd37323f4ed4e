using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace WinFormsExample
{
    /// <summary>
    /// The pointer and keyboard of the X display, driven through its XTest extension as a user
    /// (or xdotool) drives them: the program gets the server's own events, in screen terms, with
    /// its windows moving under the pointer. Each call waits until the program has handled them.
    /// </summary>
    internal static class UserInput
    {
        private const string X11 = "libX11.so.6", XTest = "libXtst.so.6";
        private static IntPtr display;

        /// <summary>Moves the pointer to the screen point in steps from where it is.</summary>
        public static void MoveTo(Point screen, int steps)
        {
            Point from = Cursor.Position;
            for (int i = 1; i <= steps; i++)
            {
                XTestFakeMotionEvent(Display, -1, from.X + (screen.X - from.X) * i / steps, from.Y + (screen.Y - from.Y) * i / steps, IntPtr.Zero);
                Handle();
            }
        }

        /// <summary>Presses (or releases) a button: 1 left, 3 right.</summary>
        public static void Button(int button, bool down)
        {
            XTestFakeButtonEvent(Display, (uint)button, down ? 1 : 0, IntPtr.Zero);
            Handle();
        }

        /// <summary>Moves to the screen point and clicks the button there.</summary>
        public static void Click(Point screen, int button)
        {
            MoveTo(screen, 1);
            Button(button, true);
            Button(button, false);
        }

        /// <summary>Presses and releases the key of the X key symbol (0xff1b Escape).</summary>
        public static void Key(int keySymbol)
        {
            uint code = XKeysymToKeycode(Display, (IntPtr)keySymbol);
            XTestFakeKeyEvent(Display, code, 1, IntPtr.Zero);
            XTestFakeKeyEvent(Display, code, 0, IntPtr.Zero);
            Handle();
        }

        private static IntPtr Display
        {
            get
            {
                if (display == IntPtr.Zero)
                {
                    display = XOpenDisplay(IntPtr.Zero);
                }
                return display;
            }
        }

        /// <summary>Sends the events and lets the program handle them.</summary>
        private static void Handle()
        {
            XSync(Display, 0);
            for (int i = 0; i < 6; i++)
            {
                Thread.Sleep(15);
                Application.DoEvents();
            }
        }

        [DllImport(X11)]
        private static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport(X11)]
        private static extern int XSync(IntPtr display, int discard);

        [DllImport(X11)]
        private static extern byte XKeysymToKeycode(IntPtr display, IntPtr keySymbol);

        [DllImport(XTest)]
        private static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, IntPtr delay);

        [DllImport(XTest)]
        private static extern int XTestFakeButtonEvent(IntPtr display, uint button, int press, IntPtr delay);

        [DllImport(XTest)]
        private static extern int XTestFakeKeyEvent(IntPtr display, uint keyCode, int press, IntPtr delay);
    }
}

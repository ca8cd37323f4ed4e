#region Namespace

using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using System.Runtime.InteropServices;

using Syncfusion.Licensing;

#endregion

using Syncfusion.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    #region KeyHandlingClasses


    #region KeyListener

    //Listens for KEYUP and KEYDOWN on the entire application A class implementing IMessageFilter can be added to Application's message loop using Application.AddMessageFilter.
    //Normal processing ifthe message will continue when PreFilterMessage returns false. Return TRUE to filter the message and stop it from being dispatched.
    internal class KeyListener : IMessageFilter, IKeyboardProcHookClient
    {
        #region Construct
        public KeyListener(StatusBarAdvPanel own)
        {
            this.owner = own;
        }

        #endregion

        #region Implementation of IMessageFilter
        public bool PreFilterMessage(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x100: // WM_KEYDOWN
                case 0x101: // WM_KEYUP
                    // Both key-down and key-up are forwarded, with modifier bits masked off so the
                    // panel gets a bare key code.
                    this.owner.KeyListener_KeyEvent((Keys)((int)m.WParam) & Keys.KeyCode);
                    break;
                default:
                    break;
            }
            // Always false, so the message still reaches its window.
            return false;
        }
        #endregion

        #region Implementation of IKeyboardProcHookClient


        bool IKeyboardProcHookClient.KeyboardHookProc(int wParam, int lParam)
        {
            Keys keyData = (Keys)wParam;
            this.owner.KeyListener_KeyEvent((Keys)((int)keyData) & Keys.KeyCode);
            // treat all key events as not-handled
            return false;

        }

        #endregion

        #region Declaration
        StatusBarAdvPanel owner;

        #endregion
    }
    #endregion

    #region StatusBar NativeMethods
    [System.Runtime.InteropServices.ComVisible(false),SuppressUnmanagedCodeSecurity]
    internal class StatusBarAdvNativeMethods
    {
        /// <summary>
        /// GetKeyState sets the high bit while the key is down and the low bit while a toggle key
        /// such as Caps Lock is on.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern short GetKeyState(int keyCode);
        /// <summary>
        /// Both halves are masked to 16 bits, so results stay in 0..65535; e.g. 0x00050003 gives
        /// HIWORD 5 and LOWORD 3.
        /// </summary>
        public static int HIWORD(int n) { return (n >> 16) & 0xffff; }
        public static int LOWORD(int n) { return (n & 0xffff); }

    }

    #endregion

    #endregion
}

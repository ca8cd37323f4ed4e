/*
 * A RichTextBox used to render RTF onto an outside device context. CreateParams switches the
 * window class to the newer rich edit class when its library loads. DrawRichText sends
 * EM_FORMATRANGE with the control's content, target DC and rectangle, passing the structure
 * through a block of unmanaged memory that is freed right after the message returns.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Syncfusion.WinForms.Core
{
    /// <summary>
    /// Provides additional functionality for displaying RichTextBoxes
    /// </summary>
    internal class RichTextBoxExt : System.Windows.Forms.RichTextBox
    {
        #region Win32 Constants 

        private const int WmUser = 0x400;
        private const int EmFormatrange = (WmUser + 57);

        #endregion Win32 Constants 

        #region Win32 API Constants

        private const int WsExTransparent = 0x20;

        #endregion 

        #region Control Creation

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                // This draws the text to the correctly aligned and scaled rectangle,
                // rather than to the default rectangle estimated from the maximum allowed window size, which determines scaling
                System.Windows.Forms.CreateParams parms = base.CreateParams;

                // Load the latest version of the rich edit control if possible
                if (NativeMethods.LoadLibrary("msftedit.dll") != IntPtr.Zero)
                {
                    // Updated extended rich edit class
                    parms.ExStyle |= WsExTransparent;
                    parms.ClassName = "RICHEDIT50W";
                }
                return parms;
            }
        }

        #endregion

        #region Drawing
        internal void DrawRichText(IntPtr hdc, System.Drawing.Rectangle rect)
        {
            NativePaint.RECT r = new NativePaint.RECT();

            // The pixel rectangle is scaled by 15 into the units the format range uses, e.g. a
            // Right of 100 becomes 1500.
            r.Top = (rect.Top * 15);
            r.Bottom = (rect.Bottom * 15);
            r.Left = (rect.Left * 15);
            r.Right = (rect.Right * 15);
            NativePaint.FORMATRANGE format = new NativePaint.FORMATRANGE();
            format.CharRange.MaxRange = -1;
            format.CharRange.MinRange = 0;
            format.Hdc = hdc;
            // The same DC serves as both render target and measuring target, so layout is measured
            // on the surface it is drawn to.
            format.TargetHdc = hdc;
            format.Rect = r;
            format.WholeRect = r;

            IntPtr wparam = IntPtr.Zero;
            wparam = new IntPtr(1);

            IntPtr lparam = IntPtr.Zero;
            // The structure is copied into freshly allocated memory, so StructureToPtr has nothing
            // old to release, and the block is freed once SendMessage returns.
            lparam = Marshal.AllocCoTaskMem(Marshal.SizeOf(format));
            Marshal.StructureToPtr(format, lparam, false);

            // Reading Handle creates the control's window if it does not exist yet, so this works
            // on a control that was never shown.
            NativeMethods.SendMessage(this.Handle, EmFormatrange, wparam, lparam);
            Marshal.FreeCoTaskMem(lparam);
        }

        #endregion
    }
}

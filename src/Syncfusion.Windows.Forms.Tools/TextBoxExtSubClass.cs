/*
 * Watches color-request messages reaching the subclassed window for a TextBoxExt. When the control
 * shows its overflow indicator and that indicator's state has changed, it asks the control to
 * redraw its non-client area. StopListening turns this off and drops the control reference, and
 * every message is still passed on to the base window procedure.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Licensing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
namespace Syncfusion.Windows.Forms.Tools
{
    internal class TextBoxExtSubClass : NativeWindowSubclass
    {
        /// <summary>
        /// Win32 color requests sent before an edit control paints; the static code covers
        /// read-only or disabled edits.
        /// </summary>
        private const int WM_CTLCOLOREDIT = 0x0133;
        private const int WM_CTLCOLORSTATIC = 0x0138;

        private TextBoxExt m_textBoxExt;
        /// <summary>
        /// To check hook procedure is enabled or not.
        /// </summary>
        private bool m_bIsListening = true;

        public TextBoxExtSubClass(TextBoxExt textBoxExt)
        {
            if (textBoxExt == null)
            {
                throw new ArgumentNullException("textBoxExt");
            }
            m_textBoxExt = textBoxExt;
        }

        /// <summary>
        /// After this call, WndProc only forwards messages and no longer holds the control.
        /// </summary>
        public void StopListening()
        {
            m_bIsListening = false;
            m_textBoxExt = null;
        }

        /// <summary>
        /// Process messages
        /// </summary>
        /// <param name="m">Reference message</param>
        protected override void WndProc(ref Message m)
        {
            if (m_bIsListening && m_textBoxExt != null)
            {
                if (m.Msg == WM_CTLCOLOREDIT || m.Msg == WM_CTLCOLORSTATIC)
                {
                    if (m_textBoxExt.ShowOverflowIndicator)
                    {
                        // Repaints only when the indicator state differs from the last recorded
                        // state, not on every color request.
                        if (m_textBoxExt.GetOverflowIndicatorState() != m_textBoxExt.OverFlowIndicatorLastState)
                        {
                            m_textBoxExt.UpdateNCArea();
                        }
                    }
                }
            }
            // Always forwards the message, so default color handling runs whether or not a repaint
            // was requested.
            base.WndProc(ref m);
        }
    }
}

/*
 * Subclasses a form's window so that one specific message raises NoneClientActivated, with the
 * form as sender, before the message goes on to normal handling. The constructor attaches to the
 * form's handle, and releasing or destroying that handle drops the stored form reference.
 */
using System;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    internal class HostFormNativeWindow : NativeWindow
    {

        private System.Windows.Forms.Form m_form;

        public event EventHandler NoneClientActivated;

        public HostFormNativeWindow(System.Windows.Forms.Form form)
        {
            if (form == null)
            {
                throw new ArgumentNullException("form");
            }

            m_form = form;
            // Reading form.Handle creates the window if it doesn't exist yet, so the subclass is
            // attached at once.
            AssignHandle(form.Handle);
        }

        public override void ReleaseHandle()
        {
            m_form = null;
            base.ReleaseHandle();
        }

				public override void DestroyHandle()
        {
            m_form = null;
            base.DestroyHandle();
        }


        protected override void WndProc(ref Message m)
        {
            // Only this message raises the event, but every message, this one included, still
            // reaches base.WndProc below.
            if (m.Msg == 0x86)
            {
                if (NoneClientActivated != null)
                {
                    NoneClientActivated(m_form, EventArgs.Empty);
                }
            }

            base.WndProc(ref m);
        }
    }
}

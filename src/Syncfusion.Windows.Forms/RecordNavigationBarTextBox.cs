/*
 * Supplies cancellable event arguments carrying an arrow direction, and a digit-only rich text box
 * that is not selectable, skips validation and diverts the Escape key message.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public class ArrowButtonEventArgs : Syncfusion.ComponentModel.SyncfusionCancelEventArgs
    {
        private ArrowType arrow;

        public ArrowButtonEventArgs(ArrowType arrow)
        {
            this.arrow = arrow;
        }

        [Syncfusion.ComponentModel.TraceProperty(true)]
        public ArrowType Arrow
        {
            get
            {
                return arrow;
            }
            set
            {
                arrow = value;
            }
        }
    }

    [ToolboxItem(false)]
    internal class RecordNavigationBarTextBox : RichTextBox
    {
        private int VK_ESCAPE = 0x1B;

        public RecordNavigationBarTextBox()
        {
            // Clearing Selectable stops the box from being selected as a focus target, and leaving
            // it triggers no validation.
            this.SetStyle(ControlStyles.Selectable, false);
            this.CausesValidation = false;
        }

        protected override void WndProc(ref Message m)
        {
            // An Escape message (0x100 with WParam equal to VK_ESCAPE) is renumbered to 8 before
            // reaching the base, so RichTextBox never handles it as that key.
            if (m.Msg == 0x100 && (int)m.WParam == VK_ESCAPE)
            {
                m.Msg = 8;
            }
            base.WndProc(ref m);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Any character Char.IsDigit rejects is marked handled so it is not inserted.
            if (!Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}

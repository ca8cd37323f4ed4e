/*
 * Wraps one ToolStrip as event data; the constructor stores it unchecked in a public, writable
 * field.
 */
using System;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class ToolStripEventArgs : EventArgs
    {
        public ToolStrip ToolStrip;

        public ToolStripEventArgs(ToolStrip toolStrip)
        {
            this.ToolStrip = toolStrip;
        }
    }
}

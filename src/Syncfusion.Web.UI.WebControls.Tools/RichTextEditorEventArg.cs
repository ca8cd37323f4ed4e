/*
 * Event data carrying which editor button was clicked; the string is set once in the constructor
 * and exposed read-only.
 */
using System;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    public class RichTextEditorEventArg : EventArgs
    {
        private string m_sClickedButton = "";

        public RichTextEditorEventArg(string sClickedButton)
        {
            m_sClickedButton = sClickedButton;
        }

        public string ClickedButtonType
        {
            get { return m_sClickedButton; }
        }
    }
}

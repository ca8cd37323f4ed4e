using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;

namespace WinFormsExample
{
    /// <summary>
    /// The main window: an Office 2007 form with one button per themed message box.
    /// </summary>
    public class MainForm : Office2007Form
    {
        public MainForm()
        {
            Text = "WinForms example";
            ClientSize = new Size(640, 420);
            StartPosition = FormStartPosition.CenterScreen;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(12) };
            buttons.Controls.Add(MessageBoxButton("Office 2013 message box", MessageBoxStyle.Office2013));
            buttons.Controls.Add(MessageBoxButton("Office 2016 message box", MessageBoxStyle.Office2016));
            buttons.Controls.Add(MessageBoxButton("Metro message box", MessageBoxStyle.Metro));
            Controls.Add(buttons);
        }

        private Button MessageBoxButton(string text, MessageBoxStyle style)
        {
            var button = new ButtonAdv { Text = text, Width = 180, Height = 30, Appearance = ButtonAppearance.Metro, UseVisualStyle = true, ForeColor = Color.White };
            button.Click += (sender, e) => ShowMessageBox(style);
            return button;
        }

        /// <summary>
        /// Shows a message box of the given look, with a details pane.
        /// </summary>
        public DialogResult ShowMessageBox(MessageBoxStyle style)
        {
            MessageBoxAdv.MessageBoxStyle = style;
            return MessageBoxAdv.Show(this, "The document has unsaved changes. Save them now?", style + " message box",
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
                "Document: report.docx\nChanged: 3 paragraphs\nLast saved: 10 minutes ago");
        }
    }
}

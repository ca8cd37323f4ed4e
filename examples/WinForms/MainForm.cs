using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.WinForms.Controls;

namespace WinFormsExample
{
    /// <summary>
    /// The main window: an Office 2007 form with a GroupBar on the left and one button per
    /// themed message box.
    /// </summary>
    public partial class MainForm : Office2007Form
    {
        public MainForm()
        {
            Text = "WinForms example";
            ClientSize = new Size(800, 420);
            StartPosition = FormStartPosition.CenterScreen;

            GroupBar = new GroupBar { Dock = DockStyle.Left, Width = 200, VisualStyle = VisualStyle.Office2007 };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(12) };
            buttons.Controls.Add(MessageBoxButton("Office 2013 message box", MessageBoxStyle.Office2013));
            buttons.Controls.Add(MessageBoxButton("Office 2016 message box", MessageBoxStyle.Office2016));
            buttons.Controls.Add(MessageBoxButton("Metro message box", MessageBoxStyle.Metro));
            AddToolButtons(buttons);
            AddBaseButtons(buttons);
            AddNavigationButtons(buttons);
            AddSheetButtons(buttons);

            // A tooltip of two items on the first button: a title, and a description under a separator.
            ToolTip = new SfToolTip();
            var info = new ToolTipInfo();
            var title = new ToolTipItem { Text = "Office 2013 message box", EnableSeparator = true };
            title.Style.Font = new Font(title.Style.Font, FontStyle.Bold);
            info.Items.Add(title);
            info.Items.Add(new ToolTipItem { Text = "Shows a message box in the Office 2013 look, with a details pane." });
            ToolTipButton = buttons.Controls[0];
            ToolTip.SetToolTipInfo(ToolTipButton, info);
            Controls.Add(buttons);
            Controls.Add(GroupBar);
        }

        public GroupBar GroupBar { get; private set; }

        public SfToolTip ToolTip { get; private set; }

        public Control ToolTipButton { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The groups are filled once the bar has its window: mono shows a control later only
            // when its window was made inside its parent's, so each list joins the bar before it
            // becomes a group's client.
            foreach (string name in new[] { "Mail", "Calendar", "Contacts", "Tasks" })
            {
                var list = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, BackColor = Color.White };
                for (int i = 1; i <= 3; i++)
                {
                    list.Controls.Add(new Label { Text = name + " " + i, AutoSize = true });
                }
                GroupBar.Controls.Add(list);
                var item = new GroupBarItem { Text = name };
                GroupBar.GroupBarItems.Add(item);
                item.Client = list;
            }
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

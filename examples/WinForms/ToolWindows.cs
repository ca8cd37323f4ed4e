using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Text;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace WinFormsExample
{
    /// <summary>
    /// The tools' windows of the example: one button for each.
    /// </summary>
    public partial class MainForm
    {
        private void AddToolButtons(FlowLayoutPanel buttons)
        {
            buttons.Controls.Add(ToolButton("Spell checker", () => new SpellCheckWindow()));
            buttons.Controls.Add(ToolButton("Wizard", () => new WizardWindow()));
        }

        private Button ToolButton(string text, Func<Form> create)
        {
            var button = new ButtonAdv { Text = text, Width = 180, Height = 30, Appearance = ButtonAppearance.Metro, UseVisualStyle = true, ForeColor = Color.White };
            button.Click += (sender, e) => create().Show(this);
            return button;
        }
    }

    /// <summary>
    /// A text box with a misspelt word or two, and a button that checks its spelling against the
    /// built-in US English word list.
    /// </summary>
    public class SpellCheckWindow : Form
    {
        public SpellCheckWindow()
        {
            Text = "Spell checker";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 200);
            TextBox = new TextBox { Multiline = true, Dock = DockStyle.Fill, Text = "This sentense has a mispelt word in it." };
            var check = new ButtonAdv { Text = "Check spelling", Dock = DockStyle.Bottom, Height = 30 };
            check.Click += (sender, e) => CheckSpelling();
            Controls.Add(TextBox);
            Controls.Add(check);
            SpellChecker = new SpellCheckerAdv();
        }

        public TextBox TextBox { get; private set; }

        public SpellCheckerAdv SpellChecker { get; private set; }

        /// <summary>
        /// Shows the spell check dialog over the text box; returns when it closes.
        /// </summary>
        public void CheckSpelling()
        {
            SpellChecker.SpellCheck(new SpellEditorWrapper(TextBox));
        }
    }

    /// <summary>
    /// A three-page wizard: Back and Next step through the pages, Finish closes the window.
    /// </summary>
    public class WizardWindow : Form
    {
        public WizardWindow()
        {
            Text = "Wizard";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(460, 330);
            Wizard = new WizardControl { Dock = DockStyle.Fill };
            Wizard.Controls.Add(new WizardPage { Title = "Welcome", Description = "This wizard sets up a new project." });
            Wizard.Controls.Add(new WizardPage { Title = "Location", Description = "Choose where the project is kept." });
            Wizard.Controls.Add(new WizardPage { Title = "Finish", Description = "Click Finish to create the project." });
            Wizard.WizardPages[1].Controls.Add(new TextBox { Text = @"C:\Projects\Sample", Location = new Point(24, 24), Width = 300 });
            Wizard.Finish += (sender, e) => { DialogResult = DialogResult.OK; Close(); };
            Wizard.Cancel += (sender, e) => Close();
            Controls.Add(Wizard);
        }

        public WizardControl Wizard { get; private set; }
    }
}

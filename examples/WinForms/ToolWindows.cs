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
            buttons.Controls.Add(ToolButton("AutoComplete", () => new AutoCompleteWindow()));
            buttons.Controls.Add(ToolButton("ListViewAdv", () => new ListViewWindow()));
            AddMenuButtons(buttons);
            AddControlButtons(buttons);
            AddInputButtons(buttons);
            AddBrowseButtons(buttons);
            AddMultiColumnButtons(buttons);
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

    /// <summary>
    /// A text box that suggests countries from a list as the user types: AutoCompleteAdv asks
    /// the window how many countries contain the text and which country each row shows.
    /// </summary>
    public class AutoCompleteWindow : Form
    {
        private static readonly string[] Countries =
        {
            "Argentina", "Australia", "Austria", "Belgium", "Brazil", "Cambodia", "Cameroon", "Canada",
            "Chile", "China", "Colombia", "Denmark", "Egypt", "France", "Germany", "India", "Italy",
            "Jamaica", "Japan", "Kenya", "Mexico", "Morocco", "Nepal", "Norway", "Peru", "Portugal",
            "Spain", "Sweden", "Thailand", "Uganda"
        };

        private string[] matches = new string[0];

        public AutoCompleteWindow()
        {
            Text = "AutoComplete";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 240);
            Controls.Add(new Label { Text = "Country:", Location = new Point(12, 15), AutoSize = true });
            TextBox = new TextBox { Location = new Point(80, 12), Width = 200 };
            Controls.Add(TextBox);

            AutoComplete = new AutoCompleteAdv();
            AutoComplete.Columns.Add(new AutoCompleteDataColumnInfo("Country", 200));
            AutoComplete.FilterEventHandler += (sender, e) =>
            {
                matches = Array.FindAll(Countries, c => c.IndexOf(e.FilterText, StringComparison.OrdinalIgnoreCase) >= 0);
                e.ItemCount = matches.Length;
            };
            AutoComplete.RetriveItem += (sender, e) => e.Item = new ListViewItem(matches[e.ItemIndex]);
            AutoComplete.ItemSelected += (sender, e) =>
            {
                string country = matches[e.SelectedIndex];
                e.SelectedValue = country;
                e.ItemArray = new[] { country };
                e.SelectedItemProperties = new[] { country };
            };
            AutoComplete.SetAutoComplete(TextBox, AutoCompleteModes.MultiSuggest);
            // The list would widen its last column at every paint; under mono that paint asks for
            // another paint without end, so the column keeps the width of its column info.
            AutoComplete.DropDownList.resizableColomn = 0;
            AutoComplete.ShowColumnHeader = false;
            // The list draws its rows' text; the row chosen gets its highlight here.
            AutoComplete.DropDownList.EventDrawItem += (sender, e) =>
            {
                if (e.Item.Selected)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                }
            };
        }

        public TextBox TextBox { get; private set; }

        public AutoCompleteAdv AutoComplete { get; private set; }
    }

    /// <summary>
    /// A ListViewAdv listing files in details view, with a selected row.
    /// </summary>
    public class ListViewWindow : Form
    {
        public ListViewWindow()
        {
            Text = "ListViewAdv";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(380, 220);
            List = new ListViewAdv { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            // The last column keeps its width (see AutoCompleteWindow).
            List.resizableColomn = 0;
            List.Columns.Add("Name", 180);
            List.Columns.Add("Size", 80);
            List.Columns.Add("Type", 100);
            foreach (var file in new[] { new[] { "report.docx", "24 KB", "Document" }, new[] { "budget.xlsx", "12 KB", "Workbook" }, new[] { "logo.png", "8 KB", "Image" }, new[] { "notes.txt", "1 KB", "Text" } })
            {
                List.Items.Add(new ListViewItem(file));
            }
            List.EventDrawItem += (sender, e) =>
            {
                if (e.Item.Selected)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                }
            };
            List.DrawColumnHeader += (sender, e) => e.DrawDefault = true;
            Controls.Add(List);
        }

        public ListViewAdv List { get; private set; }
    }
}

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
    /// A three-page wizard in the Office 2019 colourful theme: Back and Next step through the
    /// pages, Finish closes the window; the buttons sit on its WizardContainer, framed in the
    /// theme's border colour.
    /// </summary>
    public class WizardWindow : Form
    {
        public WizardWindow()
        {
            Text = "Wizard";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(460, 330);
            Wizard = new WizardControl { Dock = DockStyle.Fill, ThemeName = "Office2019Colorful" };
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
    /// the window how many countries contain the text and which country each row shows. Under it
    /// a symbol box: SymbolAutoComplete lists the stock symbols whose symbol or company contain
    /// the text, in columns under headers; the one chosen shows its company and price.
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

        private static readonly string[][] Stocks =
        {
            new[] { "AAPL", "Apple", "189.25" }, new[] { "AMZN", "Amazon", "178.10" }, new[] { "CSCO", "Cisco Systems", "49.80" },
            new[] { "IBM", "IBM", "171.40" }, new[] { "INTC", "Intel", "30.55" }, new[] { "MSFT", "Microsoft", "415.60" },
            new[] { "ORCL", "Oracle", "125.30" }, new[] { "SAP", "SAP", "190.75" }
        };

        private string[] matches = new string[0];

        private string[][] symbolMatches = new string[0][];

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

            Controls.Add(new Label { Text = "Symbol:", Location = new Point(12, 55), AutoSize = true });
            SymbolBox = new TextBox { Location = new Point(80, 52), Width = 200 };
            SymbolLabel = new Label { Location = new Point(80, 80), AutoSize = true, Text = "No symbol chosen" };
            Controls.Add(SymbolBox);
            Controls.Add(SymbolLabel);
            Symbols = new SymbolAutoComplete
            {
                Culture = System.Globalization.CultureInfo.CurrentCulture,
                GridFont = new Font(FontFamily.GenericSansSerif, 9f),
                FontBrush = new SolidBrush(SystemColors.ControlText),
                SeperatorPen = new Pen(SystemColors.ControlDark),
                GridRowSelectionColor = new SolidBrush(SystemColors.Highlight),
                HighlightColor = SystemColors.GrayText
            };
            foreach (string column in new[] { "Symbol", "Company", "Price" })
            {
                Symbols.Columns.Add(new AutoCompleteDataColumnInfo(column, 80) { ColumnHeaderText = column });
            }
            Symbols.FilterEventHandler += (sender, e) =>
            {
                symbolMatches = Array.FindAll(Stocks, s => s[0].IndexOf(e.FilterText, StringComparison.OrdinalIgnoreCase) >= 0 || s[1].IndexOf(e.FilterText, StringComparison.OrdinalIgnoreCase) >= 0);
                e.ItemCount = symbolMatches.Length;
            };
            Symbols.RetriveItem += (sender, e) => e.Item = new ListViewItem(symbolMatches[e.ItemIndex]);
            Symbols.ItemSelected += (sender, e) =>
            {
                string[] stock = symbolMatches[e.SelectedIndex];
                e.SelectedValue = stock[0];
                e.ItemArray = stock;
                e.SelectedItemProperties = stock;
            };
            // ItemSelected is raised while the list is browsed too; the label follows the item chosen.
            Symbols.AutoCompleteItemSelected += (sender, e) => SymbolLabel.Text = e.ItemArray[1] + ", " + e.ItemArray[2];
            Symbols.SetAutoComplete(SymbolBox, AutoCompleteModes.MultiSuggest);
            Disposed += (sender, e) => Symbols.Dispose();
            Symbols.DropDownList.resizableColomn = 0;
            // Under mono the rows of a list in a drop-down cover its column headers.
            Symbols.ShowColumnHeader = false;
        }

        public TextBox TextBox { get; private set; }

        public TextBox SymbolBox { get; private set; }

        public Label SymbolLabel { get; private set; }

        public SymbolAutoComplete Symbols { get; private set; }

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

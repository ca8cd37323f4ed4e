using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace WinFormsExample
{
    /// <summary>
    /// The windows of the radial menu, the ribbon and the docking manager.
    /// </summary>
    public partial class MainForm
    {
        private void AddMenuButtons(FlowLayoutPanel buttons)
        {
            buttons.Controls.Add(ToolButton("RadialMenu", () => new RadialMenuWindow()));
            buttons.Controls.Add(ToolButton("RibbonControlAdv", () => new RibbonWindow()));
            buttons.Controls.Add(ToolButton("DockingManager", () => new DockingWindow()));
            buttons.Controls.Add(ToolButton("Dock hints", () => new DockHintsWindow()));
            buttons.Controls.Add(ToolButton("TabbedMDIManager", () => new TabbedMdiWindow()));
            buttons.Controls.Add(ToolButton("TabSplitterContainer", () => new TabSplitterWindow()));
            buttons.Controls.Add(ToolButton("Ribbon group launcher", () => new RibbonGroupWindow()));
        }
    }

    /// <summary>
    /// A text with a radial menu: the button pops the menu up over the window; a click on its
    /// centre opens it, a click on a wedge picks the wedge (Align opens three wedges of its own).
    /// Zoom opens a dial for the text's size, Colour a palette for its colour and Font a list of
    /// fonts for its face; a click on the centre (the list's header) goes back.
    /// </summary>
    public class RadialMenuWindow : Form
    {
        public RadialMenuWindow()
        {
            Text = "RadialMenu";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 360);
            Picked = new Label { Dock = DockStyle.Bottom, Height = 24, Text = "Picked: nothing" };
            var open = new ButtonAdv { Text = "Radial menu", Dock = DockStyle.Top, Height = 30 };
            open.Click += (sender, e) => ShowMenu();
            Document = new TextBox { Multiline = true, Dock = DockStyle.Fill, Text = "Open the radial menu and pick a command." };
            Controls.Add(Document);
            Controls.Add(Picked);
            Controls.Add(open);

            RadialMenu = new RadialMenu { Size = new Size(300, 300), AutoSize = true, Style = RadialMenuStyle.Office2016Colorful, DisplayStyle = DisplayStyle.Text };
            foreach (string command in new[] { "Cut", "Copy", "Paste", "Bold", "Italic" })
            {
                RadialMenu.Items.Add(Item(command));
            }
            var align = Item("Align");
            foreach (string side in new[] { "Left", "Center", "Right" })
            {
                var item = Item(side);
                item.CheckMode = CheckMode.Option;
                item.GroupName = "Align";
                align.Items.Add(item);
            }
            RadialMenu.Items.Add(align);

            Zoom = new RadialMenuSlider { Text = "Zoom", Font = new Font("Arial", 9f) };
            Zoom.SliderValueChanged += (sender, e) =>
            {
                Document.Font = new Font(Document.Font.FontFamily, 8 + (float)Zoom.SliderValue / 5);
                Picked.Text = "Zoom: " + Math.Round(Zoom.SliderValue) + " %, text " + Document.Font.Size + " pt";
            };
            Colour = new RadialColorPalette { Text = "Colour", Font = new Font("Arial", 9f) };
            Colour.SelectedColorChanged += (sender, e) =>
            {
                Document.ForeColor = Colour.SelectedColor;
                Picked.Text = "Colour: " + ColorTranslator.ToHtml(Colour.SelectedColor);
            };
            FontList = new RadialFontListBox { Text = "Font", Font = new Font("Arial", 9f) };
            FontList.SelectedIndexChanged += (sender, e) =>
            {
                Document.Font = new Font(FontList.SelectedItem, Document.Font.Size);
                Picked.Text = "Font: " + FontList.SelectedItem;
            };
            RadialMenu.Items.AddRange(new Control[] { Zoom, Colour, FontList });
            RadialMenu.ParentControl = this;
        }

        public RadialMenu RadialMenu { get; private set; }

        public RadialMenuSlider Zoom { get; private set; }

        public RadialColorPalette Colour { get; private set; }

        public RadialFontListBox FontList { get; private set; }

        public TextBox Document { get; private set; }

        public Label Picked { get; private set; }

        /// <summary>
        /// Pops the menu up in the middle of the window.
        /// </summary>
        public void ShowMenu()
        {
            Point centre = PointToScreen(new Point(ClientSize.Width / 2, ClientSize.Height / 2));
            RadialMenu.ShowPopup(new Point(centre.X - RadialMenu.Width / 2, centre.Y - RadialMenu.Height / 2));
        }

        private RadialMenuItem Item(string text)
        {
            var item = new RadialMenuItem { Text = text, Font = new Font("Arial", 9f) };
            item.Click += (sender, e) => Picked.Text = "Picked: " + text;
            return item;
        }
    }

    /// <summary>
    /// A ribbon over a text: Home and Insert tabs with their groups (Home's Styles group is a
    /// gallery of text styles, more of them in its drop-down), and a backstage behind the File
    /// button with Info and Recent tabs and Save and Exit buttons. Alt shows the key tips of the
    /// tabs, the File button and the quick access item; a tab's key shows those of its items.
    /// The status line tells what was clicked.
    /// </summary>
    public class RibbonWindow : RibbonForm
    {
        private readonly System.Collections.Generic.Dictionary<string, ToolStripButton> buttons = new System.Collections.Generic.Dictionary<string, ToolStripButton>();

        public RibbonWindow()
        {
            Text = "RibbonControlAdv";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(640, 380);
            Status = new Label { Dock = DockStyle.Bottom, Height = 24, Text = "Ready" };
            Document = new TextBox { Multiline = true, Dock = DockStyle.Fill, Text = "A document under a ribbon." };
            Controls.Add(Document);
            Controls.Add(Status);

            Ribbon = new RibbonControlAdv();
            Ribbon.BeginInit();
            var home = new ToolStripTabItem { Text = "Home" };
            var panel = new ToolStripPanelItem { Size = new Size(60, 66), RowCount = 2 };
            panel.Items.AddRange(new ToolStripItem[] { Button("Cut", false), Button("Copy", false) });
            home.Panel.Controls.Add(Group("Clipboard", Button("Paste", true), panel));
            home.Panel.Controls.Add(Group("Font", Button("Bold", false), Button("Italic", false), Button("Underline", false)));
            Styles = new ToolStripGallery { ItemDisplayStyle = ToolStripItemDisplayStyle.Text, ItemSize = new Size(92, 26), Size = new Size(206, 56), BorderStyle = ToolstripGalleryBorderStyle.Single };
            foreach (string style in new[] { "Normal", "Heading 1", "Heading 2", "Title", "Quote", "Emphasis" })
            {
                Styles.Items.Add(new ToolStripGalleryItem { Text = style });
            }
            Styles.GalleryItemClicked += (sender, e) =>
            {
                string style = e.GalleryItem.Text;
                Document.Font = new Font(Document.Font.FontFamily, style == "Title" ? 18 : style.StartsWith("Heading") ? 16 - 2 * (style[8] - '0') : 9,
                    style.StartsWith("Heading") || style == "Title" ? FontStyle.Bold : style == "Normal" ? FontStyle.Regular : FontStyle.Italic);
                Status.Text = "Style " + style;
            };
            home.Panel.Controls.Add(Group("Styles", Styles));
            var insert = new ToolStripTabItem { Text = "Insert" };
            insert.Panel.Controls.Add(Group("Tables", Button("Table", true)));
            insert.Panel.Controls.Add(Group("Illustrations", Button("Picture", true), Button("Shapes", true)));
            Ribbon.Header.AddMainItem(home);
            Ribbon.Header.AddMainItem(insert);
            Ribbon.Header.AddQuickItem(Button("Undo", false));

            BackStage = new BackStage();
            var info = new BackStageTab { Text = "Info" };
            info.Controls.Add(new Label { Text = "A document under a ribbon: 7 words.", AutoSize = true, Location = new Point(24, 24) });
            var recent = new BackStageTab { Text = "Recent" };
            recent.Controls.Add(new ListBox { Location = new Point(24, 24), Size = new Size(300, 120), DataSource = new[] { "report.docx", "budget.xlsx", "notes.txt" } });
            var save = new BackStageButton { Text = "Save" };
            save.Click += (sender, e) => { Status.Text = "Clicked Save"; Ribbon.HideRibbonBackStage(); };
            var exit = new BackStageButton { Text = "Exit" };
            exit.Click += (sender, e) => Close();
            BackStage.Controls.AddRange(new Control[] { info, recent, save, exit });
            Ribbon.BackStageView = new BackStageView { BackStage = BackStage };
            Ribbon.EndInit();
            Controls.Add(Ribbon);

            KeyTips = new SuperAccelerator(this) { ThemeName = "Office2016Colorful" };
            Disposed += (sender, e) => KeyTips.Dispose();
            KeyTips.SetAccelerator(home, "H");
            KeyTips.SetAccelerator(insert, "N");
            KeyTips.SetAccelerator(Ribbon.Header.MenuButton, "F");
            foreach (string tip in new[] { "Undo 1", "Paste V", "Cut X", "Copy C", "Bold B", "Italic I", "Underline U", "Table T", "Picture P", "Shapes SH" })
            {
                KeyTips.SetAccelerator(buttons[tip.Split(' ')[0]], tip.Split(' ')[1]);
            }
        }

        public RibbonControlAdv Ribbon { get; private set; }

        public ToolStripGallery Styles { get; private set; }

        public SuperAccelerator KeyTips { get; private set; }

        public TextBox Document { get; private set; }

        public BackStage BackStage { get; private set; }

        public Label Status { get; private set; }

        private static ToolStripEx Group(string text, params ToolStripItem[] items)
        {
            var group = new ToolStripEx { Text = text, ShowLauncher = false };
            group.Items.AddRange(items);
            int width = 8;
            foreach (ToolStripItem item in items)
            {
                width += item.Width + item.Margin.Horizontal;
            }
            group.Width = Math.Max(width, TextRenderer.MeasureText(text, group.Font).Width + 16);
            return group;
        }

        private ToolStripButton Button(string text, bool large)
        {
            var button = new ToolStripButton(text) { Name = text };
            if (large)
            {
                button.TextImageRelation = TextImageRelation.ImageAboveText;
                button.Image = new Bitmap(32, 32);
                button.ImageScaling = ToolStripItemImageScaling.None;
                button.AutoSize = false;
                button.Size = new Size(Math.Max(48, TextRenderer.MeasureText(text, button.Font).Width + 10), 66);
            }
            button.Click += (sender, e) => Status.Text = "Clicked " + text;
            buttons[text] = button;
            return button;
        }
    }

    /// <summary>
    /// An editor with four docking windows: Solution and Classes as two tabs at the left,
    /// Properties at the right, Output at the bottom. A drag of a window's caption floats it, a
    /// double click on the floating window's caption docks it again, its close button hides it
    /// and its pin button hides it behind a tab at its edge.
    /// </summary>
    public class DockingWindow : Form
    {
        public DockingWindow()
        {
            Text = "DockingManager";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(720, 460);
            Controls.Add(new TextBox { Multiline = true, Dock = DockStyle.Fill, Text = "class Program { }" });

            Solution = new ListBox { Name = "Solution", Text = "Solution" };
            Solution.Items.AddRange(new object[] { "Program.cs", "MainForm.cs", "App.config" });
            Properties = new ListBox { Name = "Properties", Text = "Properties" };
            Properties.Items.AddRange(new object[] { "Name: MainForm", "Text: Editor", "Size: 720, 460" });
            Output = new TextBox { Name = "Output", Text = "Build succeeded.", Multiline = true };
            Classes = new ListBox { Name = "Classes" };
            Classes.Items.AddRange(new object[] { "Program", "MainForm" });

            Docking = new DockingManager { HostControl = this };
            Docking.BeginInit();
            foreach (Control window in new Control[] { Solution, Properties, Output, Classes })
            {
                Docking.SetEnableDocking(window, true);
                Docking.SetDockLabel(window, window.Name);
            }
            Docking.DockControl(Solution, this, DockingStyle.Left, 170);
            Docking.DockControl(Properties, this, DockingStyle.Right, 190);
            Docking.DockControl(Output, this, DockingStyle.Bottom, 110);
            Docking.DockControl(Classes, Solution, DockingStyle.Tabbed, 170);
            Docking.EndInit();
        }

        public DockingManager Docking { get; private set; }

        public ListBox Solution { get; private set; }

        public ListBox Properties { get; private set; }

        public TextBox Output { get; private set; }

        public ListBox Classes { get; private set; }
    }

    /// <summary>
    /// The editor of <see cref="DockingWindow"/> in the Office 2016 colourful look: a drag of a
    /// window's caption shows the dock hints (the host form's edges, a cross over the window
    /// under the mouse); dropped on a hint the window docks there, off the hints it floats.
    /// </summary>
    public class DockHintsWindow : DockingWindow
    {
        public DockHintsWindow()
        {
            Text = "Dock hints";
            Docking.VisualStyle = VisualStyle.Office2016Colorful;
        }
    }

    /// <summary>
    /// An MDI form whose two documents show as tabs of a TabbedMDIManager: a click on a tab
    /// brings its document to the front, a closed document takes its tab away.
    /// </summary>
    public class TabbedMdiWindow : Form
    {
        public TabbedMdiWindow()
        {
            Text = "TabbedMDIManager";
            IsMdiContainer = true;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(640, 420);
            Manager = new TabbedMDIManager();
        }

        public TabbedMDIManager Manager { get; private set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Manager.AttachToMdiContainer(this);
            foreach (string name in new[] { "Document 1", "Document 2" })
            {
                var child = new Form { Text = name, MdiParent = this };
                child.Controls.Add(new TextBox { Multiline = true, Dock = DockStyle.Fill, Text = name });
                child.Show();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Manager.Dispose();
            base.OnFormClosed(e);
        }
    }

    /// <summary>
    /// A TabSplitterContainer in the Office 2016 colourful look: Design and Preview above,
    /// Source below; the bar between them has the tabs, a grip and the split, collapse and swap
    /// buttons.
    /// </summary>
    public class TabSplitterWindow : Form
    {
        public TabSplitterWindow()
        {
            Text = "TabSplitterContainer";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(560, 400);
            Splitter = new TabSplitterContainer { Dock = DockStyle.Fill, Style = TabSplitterContainerStyle.Office2016Colorful };
            foreach (string name in new[] { "Design", "Preview" })
            {
                var page = new TabSplitterPage(name);
                page.Controls.Add(new Label { Text = name + " pane", Dock = DockStyle.Fill });
                Splitter.PrimaryPages.Add(page);
            }
            var source = new TabSplitterPage("Source");
            source.Controls.Add(new TextBox { Multiline = true, Dock = DockStyle.Fill, Text = "<Window />" });
            Splitter.SecondaryPages.Add(source);
            Controls.Add(Splitter);
        }

        public TabSplitterContainer Splitter { get; private set; }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.XPMenus;

namespace WinFormsExample
{
    /// <summary>
    /// The navigation tools' windows of the example: a tree, tab controls and XP menus.
    /// </summary>
    public partial class MainForm
    {
        private void AddNavigationButtons(FlowLayoutPanel buttons)
        {
            buttons.Controls.Add(ToolButton("TreeViewAdv", () => new TreeWindow()));
            buttons.Controls.Add(ToolButton("XP menus", () => new XPMenusWindow()));
            buttons.Controls.Add(ToolButton("Command bars", () => new CommandBarsWindow()));
            AddTabButtons(buttons);
        }

        /// <summary>
        /// Adds the buttons of the tab windows (TabWindows.cs), when they are built.
        /// </summary>
        partial void AddTabButtons(FlowLayoutPanel buttons);
    }

    /// <summary>
    /// A TreeViewAdv of folders: a click on a node's arrow, a double click or the arrow keys show
    /// and hide its children.
    /// </summary>
    public class TreeWindow : Form
    {
        public TreeWindow()
        {
            Text = "TreeViewAdv";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 300);
            Tree = new TreeViewAdv { Dock = DockStyle.Fill, Style = VisualStyle.Office2016White };
            Tree.Nodes.Add(new TreeNodeAdv("Documents", new[]
            {
                new TreeNodeAdv("Reports", new[] { new TreeNodeAdv("2023.docx"), new TreeNodeAdv("2024.docx") }),
                new TreeNodeAdv("Letters", new[] { new TreeNodeAdv("Welcome.docx") })
            }));
            Tree.Nodes.Add(new TreeNodeAdv("Pictures", new[] { new TreeNodeAdv("Holiday.png"), new TreeNodeAdv("Logo.png") }));
            Tree.Nodes.Add(new TreeNodeAdv("Music"));
            Tree.Nodes[0].Expanded = true;
            Controls.Add(Tree);
        }

        public TreeViewAdv Tree { get; private set; }
    }

    /// <summary>
    /// A form with a main menu and a tool bar of XP menus: the File menu lists its commands and
    /// opens the Recent files beside it; the tool bar has buttons, a checked one and a zoom box.
    /// A right click on the page opens its context menu (a PopupMenu, with Insert beside it).
    /// The last command clicked shows in the status line.
    /// </summary>
    public class XPMenusWindow : Form
    {
        public XPMenusWindow()
        {
            Text = "XP menus";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(600, 260);
            Status = new Label { Dock = DockStyle.Bottom, Height = 24, Text = "Ready" };
            Page = new Panel { Dock = DockStyle.Fill, BackColor = Color.White };
            Page.Paint += (sender, e) => TextRenderer.DrawText(e.Graphics, "Right-click the page for its menu.", Font, new Point(12, 12), SystemColors.GrayText);
            var pageItems = new ParentBarItem("Page");
            pageItems.Items.AddRange(new[] { Command("Cut"), Command("Copy"), Command("Paste") });
            var insert = new ParentBarItem("Insert");
            insert.Items.AddRange(new[] { Command("Picture"), Command("Table") });
            pageItems.Items.Add(insert);
            pageItems.SeparatorIndices.Add(3);
            PageMenu = new PopupMenu { ParentBarItem = pageItems, Style = VisualStyle.Office2016White };
            Disposed += (sender, e) => PageMenu.Dispose();
            Page.MouseUp += (sender, e) =>
            {
                if (e.Button == MouseButtons.Right)
                {
                    PageMenu.Show(Page, e.Location);
                }
            };
            Controls.Add(Page);
            Controls.Add(Status);

            Manager = new MainFrameBarManager(this) { Style = VisualStyle.Office2016White };
            var menuBar = new Bar(Manager, "Main menu");
            File = new ParentBarItem("&File");
            File.Items.AddRange(new[] { Command("New"), Command("Open..."), Command("Save") });
            var recent = new ParentBarItem("Recent files");
            recent.Items.AddRange(new[] { Command("report.docx"), Command("budget.xlsx") });
            File.Items.Add(recent);
            File.Items.Add(Command("Exit"));
            File.SeparatorIndices.Add(3);
            File.SeparatorIndices.Add(4);
            var edit = new ParentBarItem("&Edit");
            edit.Items.AddRange(new[] { Command("Cut"), Command("Copy"), Command("Paste") });
            menuBar.Items.Add(File);
            menuBar.Items.Add(edit);

            var toolBar = new Bar(Manager, "Standard");
            toolBar.Items.AddRange(new[] { Command("New"), Command("Open"), Command("Save") });
            Bold = Command("Bold");
            Bold.Checked = true;
            Bold.Click += (sender, e) => Bold.Checked = !Bold.Checked;
            toolBar.Items.Add(Bold);
            Zoom = new ComboBoxBarItem("Zoom") { MinWidth = 80 };
            Zoom.ChoiceList.AddRange(new[] { "50%", "100%", "200%" });
            Zoom.SelectedIndex = 1;
            Zoom.Click += (sender, e) => Status.Text = "Zoom " + Zoom.TextBoxValue;
            toolBar.Items.Add(Zoom);
            Find = new TextBoxBarItem("Find") { MinWidth = 90 };
            Find.Click += (sender, e) => Status.Text = "Find " + Find.TextBoxValue;
            toolBar.Items.Add(Find);
            toolBar.SeparatorIndices.Add(3);
            toolBar.SeparatorIndices.Add(4);
            toolBar.SeparatorIndices.Add(5);
            // The find box shows a hint while it is empty.
            Banner = new BannerTextProvider();
            Banner.SetBannerText(Find, new BannerTextInfo("Search", true, null, Color.FromArgb(0, 140, 0), BannerTextMode.EditMode));
        }

        public MainFrameBarManager Manager { get; private set; }

        public ParentBarItem File { get; private set; }

        public BarItem Bold { get; private set; }

        public ComboBoxBarItem Zoom { get; private set; }

        public TextBoxBarItem Find { get; private set; }

        public BannerTextProvider Banner { get; private set; }

        public Panel Page { get; private set; }

        public PopupMenu PageMenu { get; private set; }

        public Label Status { get; private set; }

        private BarItem Command(string text)
        {
            var item = new BarItem(text);
            item.Click += (sender, e) => Status.Text = "Clicked " + text;
            return item;
        }
    }

    /// <summary>
    /// Two command bars at the top of the form: a tool bar of XP menu items and a font box. A
    /// bar's gripper drags it out to float; a double click on the floating caption docks it again.
    /// </summary>
    public class CommandBarsWindow : Form
    {
        public CommandBarsWindow()
        {
            Text = "Command bars";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(460, 240);
            Status = new Label { Dock = DockStyle.Bottom, Height = 24, Text = "Ready" };
            Controls.Add(Status);

            var toolBar = new XPToolBar { Width = 150 };
            foreach (string text in new[] { "New", "Open", "Save" })
            {
                var item = new BarItem(text);
                item.Click += (sender, e) => Status.Text = "Clicked " + text;
                toolBar.Items.Add(item);
            }
            Standard = new CommandBar { Text = "Standard", AttachedControl = toolBar };
            var font = new ComboBox { Width = 120, DropDownStyle = ComboBoxStyle.DropDownList };
            font.Items.AddRange(new object[] { "Arial", "Courier New", "Times New Roman" });
            font.SelectedIndex = 0;
            Format = new CommandBar { Text = "Format", AttachedControl = font, AllowQuickCustomizing = true };

            Controller = new CommandBarController { Style = VisualStyle.Office2016White, HostForm = this };
            Controller.CommandBars.Add(Standard);
            Controller.CommandBars.Add(Format);
        }

        public CommandBarController Controller { get; private set; }

        public CommandBar Standard { get; private set; }

        public CommandBar Format { get; private set; }

        public Label Status { get; private set; }
    }
}

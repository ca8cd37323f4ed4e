/*
 * Builds the browsing window and the main form's button that opens it. The window is a TabControl
 * with four pages, each holding browsing controls whose event handlers write what happened into a
 * label on the same page, where the check script reads it. The constructor creates Tabs before the
 * pages, since AddPage adds to it, and every control is exposed as a get-only property assigned
 * only there. Swatch draws the solid-colour images used as task icons and carousel pictures.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.Navigation;

namespace WinFormsExample
{
    /// <summary>
    /// The window of the tools' browsing controls.
    /// </summary>
    public partial class MainForm
    {
        private void AddBrowseButtons(FlowLayoutPanel buttons)
        {
            buttons.Controls.Add(ToolButton("Task pane, carousel, address bar", () => new BrowseWindow()));
        }
    }

    /// <summary>
    /// One page per control: a task pane with two boxes of tasks, a carousel of pictures, an
    /// address bar over a few folders and a combo box of sizes; each tells what it did in a label.
    /// </summary>
    public class BrowseWindow : Form
    {
        public BrowseWindow()
        {
            Text = "Task pane, carousel, address bar";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(560, 380);
            Tabs = new TabControl { Dock = DockStyle.Fill };
            Controls.Add(Tabs);

            TabPage tasks = AddPage("Task pane");
            TaskBar = new XPTaskBar { Dock = DockStyle.Left, Width = 230, Style = XPTaskBarStyle.Office2016Colorful };
            // Three tasks are added: the first two with swatch icons, and item 2, Share this
            // folder, created disabled.
            FolderTasks = new XPTaskBarBox { Text = "File and folder tasks" };
            FolderTasks.Items.Add(new XPTaskBarItem("Make a new folder", Swatch(Color.Goldenrod, 16)));
            FolderTasks.Items.Add(new XPTaskBarItem("Publish this folder", Swatch(Color.SteelBlue, 16)));
            FolderTasks.Items.Add(new XPTaskBarItem("Share this folder") { Enabled = false });
            Places = new XPTaskBarBox { Text = "Other places" };
            Places.Items.Add("Desktop");
            Places.Items.Add("My Documents");
            // The help button belongs to Places and only sets the label to Help asked.
            var help = new XPTaskBarCustomButton(1, "Help", Swatch(Color.SeaGreen, 12), null, Places) { ToolTip = "Help" };
            help.Click += (sender, e) => TaskLabel.Text = "Help asked";
            Places.CustomButtons.Add(help);
            TaskLabel = new Label { Location = new Point(250, 16), AutoSize = true, Text = "No task done" };
            // One handler serves both boxes and writes the clicked item's text after Task:.
            EventHandler<XPTaskBarItemClickArgs> clicked = (sender, e) => TaskLabel.Text = "Task: " + e.XPTaskBarItem.Text;
            FolderTasks.ItemClick += clicked;
            Places.ItemClick += clicked;
            TaskBar.Controls.Add(FolderTasks);
            TaskBar.Controls.Add(Places);
            tasks.Controls.Add(TaskLabel);
            tasks.Controls.Add(TaskBar);

            TabPage pictures = AddPage("Carousel");
            Carousel = new Carousel { Dock = DockStyle.Fill, ThemeName = "Office2016Colorful" };
            string[] names = { "Lake", "Forest", "Desert", "Harbour", "Glacier" };
            Color[] colors = { Color.SteelBlue, Color.ForestGreen, Color.SandyBrown, Color.SlateGray, Color.LightCyan };
            // names and colors are paired by index, so both arrays must keep the same length.
            for (int i = 0; i < names.Length; i++)
            {
                Carousel.Items.Add(new PictureBox { Image = Swatch(colors[i], 64), SizeMode = PictureBoxSizeMode.StretchImage, Text = names[i] });
            }
            // The label starts with Lake, the first item, and the selection handler rewrites it
            // from the selected picture's Text.
            CarouselLabel = new Label { Dock = DockStyle.Top, Text = "In front: Lake" };
            Carousel.SelectedIndexChanged += (sender, e) => CarouselLabel.Text = "In front: " + Carousel.SelectedItem.Text;
            pictures.Controls.Add(Carousel);
            pictures.Controls.Add(CarouselLabel);

            TabPage address = AddPage("Address bar");
            Address = new NavigationView { Location = new Point(16, 16), Width = 500 };
            // The bars form a tree: This PC holds Documents (Letters, Invoices) and Pictures
            // (Holidays), and Network is a second top bar.
            Bar computer = Address.Bars.Add("This PC");
            Bar documents = computer.Bars.Add("Documents");
            documents.Bars.Add("Letters");
            documents.Bars.Add("Invoices");
            computer.Bars.Add("Pictures").Bars.Add("Holidays");
            Address.Bars.Add("Network");
            // A custom button 26 px wide is added to the bar's buttons. It has no click handler
            // here.
            Address.Buttons.Add(new CustomButton { Text = "\u21bb", Width = 26 });
            AddressLabel = new Label { Location = new Point(16, 56), AutoSize = true, Text = "Location: none" };
            // The label shows the selected bar's Path, or none when no bar is selected.
            Address.SelectedBarChanged += (sender, e) => AddressLabel.Text = "Location: " + (Address.SelectedBar != null ? Address.SelectedBar.Path : "none");
            address.Controls.Add(Address);
            address.Controls.Add(AddressLabel);

            TabPage combo = AddPage("Combo box");
            // Each change of selection writes Size: and the chosen item into the label.
            Sizes = new ComboBoxAdv { Location = new Point(16, 16), Width = 180, Style = VisualStyle.Office2016Colorful, DropDownStyle = ComboBoxStyle.DropDownList };
            Sizes.Items.AddRange(new object[] { "Small", "Medium", "Large", "Extra large" });
            SizeLabel = new Label { Location = new Point(210, 20), AutoSize = true, Text = "No size chosen" };
            Sizes.SelectedIndexChanged += (sender, e) => SizeLabel.Text = "Size: " + Sizes.SelectedItem;
            combo.Controls.Add(Sizes);
            combo.Controls.Add(SizeLabel);
            // A font box under a visual-style theme, in the colours of its theme style.
            Fonts = new FontComboBox { Location = new Point(16, 64), Width = 180 };
            // The editor back colour is set before ThemeName, and the check script expects the box
            // to show it.
            Fonts.ThemeStyle.EditorStyle.BackColor = Color.FromArgb(255, 248, 225);
            Fonts.ThemeName = "Office2019Colorful";
            combo.Controls.Add(Fonts);
        }

        public TabControl Tabs { get; }
        public XPTaskBar TaskBar { get; }
        public XPTaskBarBox FolderTasks { get; }
        public XPTaskBarBox Places { get; }
        public Label TaskLabel { get; }
        public Carousel Carousel { get; }
        public Label CarouselLabel { get; }
        public NavigationView Address { get; }
        public Label AddressLabel { get; }
        public ComboBoxAdv Sizes { get; }
        public FontComboBox Fonts { get; }
        public Label SizeLabel { get; }

        private TabPage AddPage(string text)
        {
            var page = new TabPage(text) { BackColor = Color.White };
            Tabs.TabPages.Add(page);
            return page;
        }

        private static Image Swatch(Color color, int size)
        {
            // Fills a size-by-size bitmap with the colour and frames it in dim grey. The rectangle
            // is size - 1 wide because DrawRectangle covers one pixel more than its width, so for
            // size 16 the frame runs from pixel 0 to 15. The caller owns the returned image.
            var image = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(color);
                g.DrawRectangle(Pens.DimGray, 0, 0, size - 1, size - 1);
            }
            return image;
        }
    }
}

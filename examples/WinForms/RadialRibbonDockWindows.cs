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
        }
    }

    /// <summary>
    /// A text with a radial menu: the button pops the menu up over the window; a click on its
    /// centre opens it, a click on a wedge picks the wedge (Align opens three wedges of its own).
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
            Controls.Add(new TextBox { Multiline = true, Dock = DockStyle.Fill, Text = "Open the radial menu and pick a command." });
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
            RadialMenu.ParentControl = this;
        }

        public RadialMenu RadialMenu { get; private set; }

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
}

/*
 * Builds a window of tabbed pages, one for each tool control, and wires each control to a label or
 * status panel that echoes its current value as text. The constructor creates the TabControl first
 * and then calls AddPage for each page in turn. Tabs therefore appear in call order, and every
 * page depends on Tabs already being set. Each control and its echo label is kept in a public
 * property with a private setter, so other code can read or drive the controls once the window
 * exists, while only the constructor assigns them. Swatch makes the small coloured images that the
 * hub tiles cycle through.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace WinFormsExample
{
    /// <summary>
    /// The window of the tools' smaller controls.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// Adds one more button, labelled "Tools controls", to the main form's button panel,
        /// passing a factory lambda that builds a new ToolControlsWindow whenever it is invoked
        /// instead of reusing one instance.
        /// </summary>
        private void AddControlButtons(FlowLayoutPanel buttons)
        {
            buttons.Controls.Add(ToolButton("Tools controls", () => new ToolControlsWindow()));
        }
    }

    /// <summary>
    /// One page per control: check boxes and radio buttons, a toggle button, a split button with
    /// its menu, ...
    /// </summary>
    public class ToolControlsWindow : Form
    {
        /// <summary>
        /// Tabs must be assigned before the first AddPage call, because AddPage adds each page to
        /// Tabs.TabPages.
        /// </summary>
        public ToolControlsWindow()
        {
            Text = "Tools controls";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(560, 380);
            Tabs = new TabControl { Dock = DockStyle.Fill };
            Controls.Add(Tabs);

            TabPage choices = AddPage("Check boxes");
            CheckBox = new CheckBoxAdv { Text = "Send a copy to me", Location = new Point(16, 16), Width = 220, ThemeName = "Office2016Colorful" };
            ThreeStateBox = new CheckBoxAdv { Text = "Include attachments (three states)", Location = new Point(16, 44), Width = 260, ThreeState = true };
            // "Plain text" starts checked, so the Array.Find in the shared update handler has a
            // checked radio to read on its first run.
            Radios = new[]
            {
                new RadioButtonAdv { Text = "Plain text", Location = new Point(16, 84), Width = 200, Checked = true },
                new RadioButtonAdv { Text = "HTML", Location = new Point(16, 110), Width = 200, ThemeName = "Office2016Colorful" },
                new RadioButtonAdv { Text = "Rich text", Location = new Point(16, 136), Width = 200, ThemeName = "Office2016Black" }
            };
#pragma warning disable 618 // CheckBoxExt is the obsolete name of CheckBoxAdv, kept for the programs that use it
            RememberBox = new CheckBoxExt { Text = "Remember these choices", Location = new Point(16, 166), Width = 220 };
#pragma warning restore 618
            ChoiceLabel = new Label { Location = new Point(16, 200), AutoSize = true };
            // One handler serves every control on this page and rebuilds the whole line from the
            // current state of all of them, so it does not matter which control raised the event.
            // With nothing touched yet, the line reads "Copy: False, attachments: ", then the
            // three-state box's CheckState, then ", format: Plain text, remembered: False".
            EventHandler update = (sender, e) => ChoiceLabel.Text = "Copy: " + CheckBox.Checked + ", attachments: " + ThreeStateBox.CheckState
                + ", format: " + Array.Find(Radios, r => r.Checked).Text + ", remembered: " + RememberBox.Checked;
            CheckBox.CheckStateChanged += update;
            ThreeStateBox.CheckStateChanged += update;
            RememberBox.CheckStateChanged += update;
            choices.Controls.Add(CheckBox);
            choices.Controls.Add(ThreeStateBox);
            choices.Controls.Add(RememberBox);
            foreach (RadioButtonAdv radio in Radios)
            {
                // Radio buttons raise CheckChanged rather than CheckStateChanged, so each one is
                // subscribed here as it is added to the page.
                radio.CheckChanged += update;
                choices.Controls.Add(radio);
            }
            choices.Controls.Add(ChoiceLabel);
            // Called directly once so the label holds text before any control has raised an event.
            update(null, EventArgs.Empty);

            TabPage toggle = AddPage("Toggle");
            Toggle = new ToggleButton { Text = "Wi-Fi", Location = new Point(16, 16), Size = new Size(90, 28), ThemeName = "Office2016Colorful" };
            // The starting text is set by hand, because the handler below only runs when
            // ToggleState changes.
            ToggleLabel = new Label { Location = new Point(120, 22), AutoSize = true, Text = "Wi-Fi off" };
            // Any state other than Active is reported as off.
            Toggle.ToggleStateChanged += (sender, e) => ToggleLabel.Text = Toggle.ToggleState == ToggleButtonState.Active ? "Wi-Fi on" : "Wi-Fi off";
            toggle.Controls.Add(Toggle);
            toggle.Controls.Add(ToggleLabel);

            TabPage split = AddPage("Split button");
            Split = new SplitButton { Text = "Paste", Location = new Point(16, 16), Size = new Size(130, 30) };
            // The drop-down lists the button's own starting text, "Paste", together with two
            // variants.
            foreach (string text in new[] { "Paste", "Paste values", "Paste formatting" })
            {
                Split.DropDownItems.Add(text);
            }
            SplitLabel = new Label { Location = new Point(160, 24), AutoSize = true, Text = "Nothing pasted" };
            // A click on the main part repeats whatever text the button carries at that moment.
            Split.Click += (sender, e) => SplitLabel.Text = "Did: " + Split.Text;
            Split.DropDownItemClicked += (sender, e) =>
            {
                // Choosing an item renames the button, so after choosing "Paste values" a later
                // click on the main part also reports "Did: Paste values".
                Split.Text = e.ClickedItem.Text;
                SplitLabel.Text = "Did: " + e.ClickedItem.Text;
            };
            split.Controls.Add(Split);
            split.Controls.Add(SplitLabel);
            // AutoSize is off so the fixed height of 70 holds, and docking at the bottom keeps the
            // strip below the split button and its label.
            var strip = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden, AutoSize = false, Height = 70 };
            // Unlike Split, this button's handlers never change its text, so a click on its main
            // part reports "Did: Paste (tool strip)". Both buttons write to SplitLabel, and the
            // suffix tells them apart.
            StripSplit = new ToolStripSplitButtonEx("Paste");
            StripSplit.DropDownItems.Add("Paste special");
            StripSplit.DropDownItems.Add("Paste link");
            StripSplit.Click += (sender, e) => SplitLabel.Text = "Did: " + StripSplit.Text + " (tool strip)";
            StripSplit.DropDownItemClicked += (sender, e) => SplitLabel.Text = "Did: " + e.ClickedItem.Text + " (tool strip)";
            strip.Items.Add(StripSplit);
            split.Controls.Add(strip);

            TabPage sliders = AddPage("Sliders");
            // The range runs from 0 to 100 with ticks every 20, and the two thumbs start at 20 and
            // 60.
            Range = new RangeSlider { Location = new Point(16, 16), Size = new Size(300, 50), Minimum = 0, Maximum = 100, TickFrequency = 20, SliderMin = 20, SliderMax = 60, VisualStyle = RangeSlider.RangeSliderStyle.Office2016Colorful };
            RangeLabel = new Label { Location = new Point(330, 24), AutoSize = true };
            Range.ValueChanged += (sender, e) => RangeLabel.Text = "Price " + Range.SliderMin + " to " + Range.SliderMax;
            // Zoom runs from 10 to 200 in steps of 10 and starts at 100, which the label's
            // starting text matches.
            Zoom = new TrackBarEx { Location = new Point(16, 90), Size = new Size(200, 22), Minimum = 10, Maximum = 200, Value = 100, SmallChange = 10 };
            ZoomLabel = new Label { Location = new Point(230, 94), AutoSize = true, Text = "Zoom 100 %" };
            Zoom.ValueChanged += (sender, e) => ZoomLabel.Text = "Zoom " + Zoom.Value + " %";
            sliders.Controls.Add(Range);
            sliders.Controls.Add(RangeLabel);
            sliders.Controls.Add(Zoom);
            sliders.Controls.Add(ZoomLabel);
            // Set directly after the controls are added, so the label reads "Price 20 to 60"
            // before any thumb is dragged.
            RangeLabel.Text = "Price " + Range.SliderMin + " to " + Range.SliderMax;

            TabPage fonts = AddPage("Fonts");
            Fonts = new FontListBox { Location = new Point(16, 16), Size = new Size(220, 220) };
            FontLabel = new Label { Location = new Point(250, 16), Size = new Size(280, 60), Text = "No font chosen" };
            // The label shows the selected item's text and, through SelectedFont, the font itself,
            // so it doubles as a preview.
            Fonts.SelectedIndexChanged += (sender, e) =>
            {
                FontLabel.Text = "Font: " + Fonts.SelectedItem;
                FontLabel.Font = Fonts.SelectedFont;
            };
            fonts.Controls.Add(Fonts);
            fonts.Controls.Add(FontLabel);

            TabPage drawer = AddPage("Drawer");
            // The drawer fills the page, the three folder items form its menu and "Settings" is
            // its footer item.
            Drawer = new NavigationDrawer { Dock = DockStyle.Fill, Text = "Mail", DrawerWidth = 180, Transition = DrawerTransition.Push };
            foreach (string text in new[] { "Inbox", "Sent", "Drafts" })
            {
                Drawer.Items.Add(new DrawerMenuItem { Text = text });
            }
            Drawer.Footer = new DrawerMenuItem { Text = "Settings" };
            DrawerButton = new Button { Text = "\u2630", Location = new Point(8, 8), Size = new Size(36, 30) };
            // Each click of the button calls ToggleDrawer on the drawer.
            DrawerButton.Click += (sender, e) => Drawer.ToggleDrawer();
            DrawerLabel = new Label { Location = new Point(56, 14), AutoSize = true, Text = "No folder open" };
            Drawer.MenuItemClicked += (sender, e) => DrawerLabel.Text = "Folder: " + e.MenuItem.Text;
            // The button and label go into the drawer's ContentViewContainer rather than onto the
            // page, so they sit in the drawer's content area.
            Drawer.ContentViewContainer.Controls.Add(DrawerButton);
            Drawer.ContentViewContainer.Controls.Add(DrawerLabel);
            drawer.Controls.Add(Drawer);

            TabPage navigator = AddPage("Navigator");
            // Mail and Calendar each get two child items, while Contacts has none.
            Navigator = new TreeNavigator { Location = new Point(16, 16), Size = new Size(240, 240), ThemeName = "Office2016Colorful" };
            var mail = new TreeMenuItem { Text = "Mail" };
            mail.Items.Add(new TreeMenuItem { Text = "Inbox" });
            mail.Items.Add(new TreeMenuItem { Text = "Sent" });
            var calendar = new TreeMenuItem { Text = "Calendar" };
            calendar.Items.Add(new TreeMenuItem { Text = "Day" });
            calendar.Items.Add(new TreeMenuItem { Text = "Week" });
            Navigator.Items.Add(mail);
            Navigator.Items.Add(calendar);
            Navigator.Items.Add(new TreeMenuItem { Text = "Contacts" });
            NavigatorLabel = new Label { Location = new Point(270, 20), AutoSize = true, Text = "Nothing chosen" };
            // The label shows the text of whichever item SelectedItem holds after the change.
            Navigator.SelectionChanged += (sender, e) => NavigatorLabel.Text = "Chosen: " + Navigator.SelectedItem.Text;
            navigator.Controls.Add(Navigator);
            navigator.Controls.Add(NavigatorLabel);

            TabPage splitter = AddPage("Splitter");
            // SplitterDistance starts at 150, matching the status panel's starting text "Width
            // 150", and Panel2MinSize keeps the right panel at least 100 wide.
            Splitter = new SplitContainerAdv { Dock = DockStyle.Fill, SplitterDistance = 150, Panel2MinSize = 100 };
            var folders = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            folders.Items.AddRange(new object[] { "Inbox", "Sent", "Drafts" });
            Splitter.Panel1.Controls.Add(folders);
            Splitter.Panel2.Controls.Add(new TextBox { Dock = DockStyle.Fill, Multiline = true, Text = "Drag the splitter to share the width." });
            // The status bar sits on the page beside the splitter. Its first panel echoes the
            // splitter position, and the other two use the Caps Lock and Num Lock panel types.
            Status = new StatusBarAdv();
            StatusText = new StatusBarAdvPanel { Text = "Width 150", Width = 150 };
            // Reads SplitterDistance after each move, so dragging the splitter to 220 shows "Width
            // 220".
            Splitter.SplitterMoved += (sender, e) => StatusText.Text = "Width " + Splitter.SplitterDistance;
            Status.Controls.Add(StatusText);
            Status.Controls.Add(new StatusBarAdvPanel { PanelType = StatusBarAdvPanelType.CapsLock, Width = 50 });
            Status.Controls.Add(new StatusBarAdvPanel { PanelType = StatusBarAdvPanelType.NumLock, Width = 50 });
            splitter.Controls.Add(Splitter);
            splitter.Controls.Add(Status);

            TabPage multi = AddPage("Multi select");
            // Fruits takes a visual style, while Toppings uses DisplayMode.VisualItems and a fixed
            // size.
            Fruits = new MultiSelectionComboBox { Location = new Point(16, 16), Width = 260, Style = MultiSelectionComboBoxStyle.Office2016Colorful };
            Toppings = new MultiSelectionComboBox { Location = new Point(16, 56), Size = new Size(360, 26), DisplayMode = DisplayMode.VisualItems };
            foreach (string fruit in new[] { "Apples", "Pears", "Plums", "Cherries" })
            {
                Fruits.Items.Add(fruit);
            }
            foreach (string topping in new[] { "Cheese", "Olives", "Onions" })
            {
                Toppings.Items.Add(topping);
            }
            MultiLabel = new Label { Location = new Point(16, 100), AutoSize = true, Text = "Nothing chosen" };
            // Both boxes share this handler, which rebuilds the line from each box's Text, so a
            // change in either refreshes both halves.
            EventHandler chosen = (sender, e) => MultiLabel.Text = "Fruits: " + Fruits.Text + "; toppings: " + Toppings.Text;
            Fruits.SelectionChanged += chosen;
            Toppings.SelectionChanged += chosen;
            multi.Controls.Add(Fruits);
            multi.Controls.Add(Toppings);
            multi.Controls.Add(MultiLabel);

            TabPage palette = AddPage("Palette");
            Palette = new ColorPickerUIAdv { Location = new Point(16, 16), Size = new Size(220, 290), Style = ColorPickerUIAdv.visualstyle.Office16 };
            PaletteLabel = new Label { Location = new Point(250, 20), AutoSize = true, Text = "No colour picked" };
            // An empty Color in the event args is reported as "Automatic colour", and any other
            // colour is reported by its Name.
            Palette.Picked += (sender, e) => PaletteLabel.Text = e.Color.IsEmpty ? "Automatic colour" : "Picked " + e.Color.Name;
            palette.Controls.Add(Palette);
            palette.Controls.Add(PaletteLabel);

            TabPage tiles = AddPage("Hub tiles");
            // Both tiles get the same Interval value. SlideTile keeps the default tile type, while
            // TurnTile is set to RotateTile.
            SlideTile = new HubTile { Location = new Point(16, 16), Size = new Size(150, 150), Interval = 60000 };
            SlideTile.Title.Text = "Photos";
            SlideTile.Body.Text = "3 new";
            TurnTile = new HubTile { Location = new Point(180, 16), Size = new Size(150, 150), TileType = HubTileType.RotateTile, BackColor = Color.SeaGreen, Interval = 60000 };
            TurnTile.Title.Text = "Weather";
            // Each colour yields two separate Swatch bitmaps, one per tile, added in the same
            // order, so both tiles hold orange, purple and crimson at the same positions.
            foreach (Color color in new[] { Color.Orange, Color.MediumPurple, Color.Crimson })
            {
                SlideTile.ImageStreams.Add(Swatch(color));
                TurnTile.ImageStreams.Add(Swatch(color));
            }
            TileLabel = new Label { Location = new Point(16, 180), AutoSize = true, Text = "No change yet" };
            // Both tiles write to the shared TileLabel, naming themselves and the kind of
            // transition, so the label shows whichever tile finished last.
            SlideTile.TransitionCompleted += (sender, e) => TileLabel.Text = "Photos tile slid " + e.SlideTransition + " to image " + e.ImageIndex;
            TurnTile.TransitionCompleted += (sender, e) => TileLabel.Text = "Weather tile turned " + e.RotateTransition + " to image " + e.ImageIndex;
            tiles.Controls.Add(SlideTile);
            tiles.Controls.Add(TurnTile);
            tiles.Controls.Add(TileLabel);
            // The banner's background is a horizontal gradient from navy to light sky blue, built
            // from a BrushInfo, with white centred text and a navy border.
            Banner = new GradientLabel { Location = new Point(16, 210), Size = new Size(314, 40), Text = "Live tiles", ForeColor = Color.White, BorderStyle = BorderStyle.FixedSingle,
                BorderColor = Color.Navy, TextAlign = ContentAlignment.MiddleCenter,
                BackgroundColor = new Syncfusion.WinForms.Core.BrushInfo(Syncfusion.WinForms.Core.Enums.GradientStyle.Horizontal, Color.Navy, Color.LightSkyBlue) };
            tiles.Controls.Add(Banner);
        }

        /// <summary>
        /// A plain image of one colour, with a circle, for the tiles.
        /// </summary>
        private static Image Swatch(Color color)
        {
            // The circle is 40 wide at offset 30, so its centre lands at 30 + 20 = 50, the middle
            // of the 100 by 100 image.
            var bitmap = new Bitmap(100, 100);
            // Only the Graphics is disposed here; the bitmap is returned, and from then on its
            // caller owns it.
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(color);
                g.FillEllipse(Brushes.White, 30, 30, 40, 40);
            }
            return bitmap;
        }

        /// <summary>
        /// Assigned at the start of the constructor, and AddPage appends every page here.
        /// </summary>
        public TabControl Tabs { get; private set; }

        public CheckBoxAdv CheckBox { get; private set; }

        public CheckBoxAdv ThreeStateBox { get; private set; }

        public CheckBoxAdv RememberBox { get; private set; }

        /// <summary>
        /// Holds the three radio buttons in their on-page order, and the update handler reads the
        /// first checked one from here.
        /// </summary>
        public RadioButtonAdv[] Radios { get; private set; }

        public Label ChoiceLabel { get; private set; }

        public ToggleButton Toggle { get; private set; }

        public Label ToggleLabel { get; private set; }

        public SplitButton Split { get; private set; }

        public Label SplitLabel { get; private set; }

        public ToolStripSplitButtonEx StripSplit { get; private set; }

        public RangeSlider Range { get; private set; }

        public Label RangeLabel { get; private set; }

        public TrackBarEx Zoom { get; private set; }

        public Label ZoomLabel { get; private set; }

        public FontListBox Fonts { get; private set; }

        public Label FontLabel { get; private set; }

        public NavigationDrawer Drawer { get; private set; }

        public Button DrawerButton { get; private set; }

        public Label DrawerLabel { get; private set; }

        public TreeNavigator Navigator { get; private set; }

        public Label NavigatorLabel { get; private set; }

        public SplitContainerAdv Splitter { get; private set; }

        public StatusBarAdv Status { get; private set; }

        /// <summary>
        /// The status panel whose text tracks SplitterDistance.
        /// </summary>
        public StatusBarAdvPanel StatusText { get; private set; }

        public MultiSelectionComboBox Fruits { get; private set; }

        public MultiSelectionComboBox Toppings { get; private set; }

        public Label MultiLabel { get; private set; }

        public ColorPickerUIAdv Palette { get; private set; }

        public Label PaletteLabel { get; private set; }

        public HubTile SlideTile { get; private set; }

        public HubTile TurnTile { get; private set; }

        public Label TileLabel { get; private set; }

        public GradientLabel Banner { get; private set; }

        /// <summary>
        /// Creates a white page with the given caption and appends it to Tabs, so pages appear in
        /// the order the constructor asks for them. The caller fills the returned page.
        /// </summary>
        private TabPage AddPage(string text)
        {
            var page = new TabPage(text) { BackColor = Color.White };
            Tabs.TabPages.Add(page);
            return page;
        }
    }
}

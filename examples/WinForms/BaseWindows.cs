/*
 * Builds a form whose client area is filled by a tab splitter control with one page per control,
 * and adds the main form's button that opens it. The constructor creates Tabs first, because
 * AddPage adds each new page to it. Each page then gets its controls, and event handlers tie each
 * control to a label or bar on the same page, so that the control's effect can be read there. The
 * controls are exposed through properties with private setters, assigned only in the constructor,
 * so a script can drive them and read the results.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.WinForms.Controls;

namespace WinFormsExample
{
    /// <summary>
    /// The base controls' window of the example.
    /// </summary>
    public partial class MainForm
    {
        private void AddBaseButtons(FlowLayoutPanel buttons)
        {
            // The button gets a lambda that builds a new window rather than a window instance.
            buttons.Controls.Add(ToolButton("Base controls", () => new BaseControlsWindow()));
        }
    }

    /// <summary>
    /// A form with its own title bar holding sheet tabs, one page per control: number boxes, a
    /// progress bar, a colour picker, a group view, a drop-down, an editable list and a text box
    /// with a banner text (each with an auto label), and a rounded panel.
    /// </summary>
    public class BaseControlsWindow : SfForm
    {
        public BaseControlsWindow()
        {
            Text = "Base controls";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(520, 340);
            // Tabs fills the client area and must exist before any AddPage call.
            Tabs = new TabBarSplitterControl { Dock = DockStyle.Fill, Style = TabBarSplitterStyle.Office2016Colorful };
            Controls.Add(Tabs);

            TabBarPage numbers = AddPage("Numbers");
            // Each box is bounded: the double box from -1000 to 1000 with two decimals, and the
            // integer and percent boxes from 0 to 100.
            DoubleBox = new DoubleTextBox { MinValue = -1000, MaxValue = 1000, NumberDecimalDigits = 2, Width = 120 };
            IntegerBox = new IntegerTextBox { MinValue = 0, MaxValue = 100, Width = 120 };
            PercentBox = new PercentTextBox { MinValue = 0, MaxValue = 100, Width = 120 };
            AddRow(numbers, 0, "Amount (-1000 to 1000)", DoubleBox);
            AddRow(numbers, 1, "Count (0 to 100)", IntegerBox);
            AddRow(numbers, 2, "Share (0 to 100 %)", PercentBox);

            TabBarPage progress = AddPage("Progress");
            // Step 25 sets how far each PerformStep from the Step button moves the bar.
            Progress = new ProgressBarAdv { Location = new Point(16, 16), Size = new Size(300, 24), Step = 25, ProgressStyle = ProgressBarStyles.Office2016Colorful };
            StepButton = new ButtonAdv { Text = "Step", Location = new Point(16, 52), Size = new Size(90, 28) };
            StepButton.Click += (sender, e) => Progress.PerformStep();
            Stepper = new ScrollButtons { ScrollButtonAppearance = ScrollButtonAppearance.Horizontal, Location = new Point(120, 52), Size = new Size(48, 28), Style = VisualStyle.Office2016Colorful };
            // The scroll buttons nudge the bar: a SmallIncrement scroll adds 1, and every other
            // scroll type subtracts 1.
            Stepper.Scroll += (sender, e) => Progress.Value += e.Type == ScrollEventType.SmallIncrement ? 1 : -1;
            progress.Controls.Add(Progress);
            progress.Controls.Add(StepButton);
            progress.Controls.Add(Stepper);
#pragma warning disable 618 // ProgressBarEx is the obsolete name of ProgressBarAdv, kept for the programs that use it
            Copied = new ProgressBarEx { Location = new Point(16, 120), Size = new Size(300, 24), Step = 20 };
#pragma warning restore 618
            CopyButton = new ButtonAdv { Text = "Copy a file", Location = new Point(16, 156), Size = new Size(90, 28) };
            // Each Copy a file click steps Copied by its Step of 20.
            CopyButton.Click += (sender, e) => Copied.PerformStep();
            progress.Controls.Add(new Label { Text = "Files copied", Location = new Point(16, 100), AutoSize = true });
            progress.Controls.Add(Copied);
            progress.Controls.Add(CopyButton);

            TabBarPage colours = AddPage("Colours");
            ColorPicker = new ColorPickerButton { Text = "Pick a colour", Location = new Point(16, 16), Size = new Size(140, 32) };
            // The label starts at Black and is rewritten with the picked colour's name on each
            // ColorSelected.
            ColorLabel = new Label { Location = new Point(170, 24), AutoSize = true, Text = "Black" };
            ColorPicker.ColorSelected += (sender, e) => ColorLabel.Text = ColorPicker.SelectedColor.Name;
            colours.Controls.Add(ColorPicker);
            colours.Controls.Add(ColorLabel);

            TabBarPage items = AddPage("Items");
            Items = new GroupView { Location = new Point(16, 16), Size = new Size(160, 200), SmallImageView = true, ButtonView = true, Style = VisualStyle.Office2016Colorful };
            foreach (string name in new[] { "Inbox", "Drafts", "Sent", "Archive", "Junk" })
            {
                Items.GroupViewItems.Add(new GroupViewItem(name, -1));
            }
            ItemLabel = new Label { Location = new Point(200, 24), AutoSize = true, Text = "No folder chosen" };
            // The handler reads the selected index back from the group view and looks up that
            // item's text. Index 2, for example, gives Sent chosen.
            Items.GroupViewItemSelected += (sender, e) => ItemLabel.Text = Items.GroupViewItems[Items.SelectedItem].Text + " chosen";
            items.Controls.Add(Items);
            items.Controls.Add(ItemLabel);

            TabBarPage choose = AddPage("Choose");
            // The combo shows a popup container rather than a list of its own: the ListBox inside
            // fruitPopup is what drops down.
            Fruit = new ComboDropDown { Location = new Point(110, 16), Width = 180, DropDownStyle = ComboBoxStyle.DropDownList };
            var fruitList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            fruitList.Items.AddRange(new object[] { "Apples", "Pears", "Plums", "Cherries" });
            var fruitPopup = new PopupControlContainer { Size = new Size(180, 90) };
            fruitPopup.Controls.Add(fruitList);
            // A click in the list copies the selected fruit into the combo's text and closes the
            // popup with Done. This handler is the only place the fruit is chosen.
            fruitList.Click += (sender, e) =>
            {
                Fruit.Text = (string)fruitList.SelectedItem;
                fruitPopup.HidePopup(PopupCloseType.Done);
            };
            Fruit.PopupControl = fruitPopup;
            // The AutoLabels are tied to their controls through LabeledControl and are given no
            // location of their own. Only the names label sets Position to Left.
            var fruitLabel = new AutoLabel { Text = "Fruit", LabeledControl = Fruit };
            Names = new EditableList { Location = new Point(110, 56), Size = new Size(180, 90) };
            Names.Items.AddRange(new object[] { "Anna", "Ben", "Carla" });
            var namesLabel = new AutoLabel { Text = "Names", LabeledControl = Names, Position = AutoLabelPosition.Left };
            Search = new TextBox { Location = new Point(110, 160), Width = 180 };
            Banner = new BannerTextProvider();
            // The banner info is registered on the provider for the search box, and the check
            // script reads it back with GetBannerText.
            Banner.SetBannerText(Search, new BannerTextInfo("Search", true, null, SystemColors.GrayText, BannerTextMode.FocusMode));
            var searchLabel = new AutoLabel { Text = "Search", LabeledControl = Search };
            choose.Controls.AddRange(new Control[] { Fruit, Names, Search, fruitLabel, namesLabel, searchLabel });

            TabBarPage panel = AddPage("Panel");
            // The panel has a corner radius of 16 and a 2 px steel-blue border, and the label
            // inside docks to its top.
            RoundedPanel = new GradientPanelExt { Location = new Point(16, 16), Size = new Size(260, 140), CornerRadius = 16, BorderColor = Color.SteelBlue, BorderThickness = 2 };
            RoundedPanel.Controls.Add(new Label { Text = "A panel with rounded corners", Dock = DockStyle.Top, AutoSize = true });
            panel.Controls.Add(RoundedPanel);
        }

        /// <summary>
        /// The check script finds the tab strip and the pages through this property.
        /// </summary>
        public TabBarSplitterControl Tabs { get; private set; }

        public DoubleTextBox DoubleBox { get; private set; }

        public IntegerTextBox IntegerBox { get; private set; }

        public PercentTextBox PercentBox { get; private set; }

        public ProgressBarAdv Progress { get; private set; }

        public ButtonAdv StepButton { get; private set; }

        public ScrollButtons Stepper { get; private set; }

        public ProgressBarAdv Copied { get; private set; }

        public ButtonAdv CopyButton { get; private set; }

        public ColorPickerButton ColorPicker { get; private set; }

        public Label ColorLabel { get; private set; }

        public GradientPanelExt RoundedPanel { get; private set; }

        public GroupView Items { get; private set; }

        public Label ItemLabel { get; private set; }

        public ComboDropDown Fruit { get; private set; }

        public EditableList Names { get; private set; }

        public TextBox Search { get; private set; }

        public BannerTextProvider Banner { get; private set; }

        private TabBarPage AddPage(string text)
        {
            // Pages get a white background and are added to Tabs in call order.
            var page = new TabBarPage { Text = text, BackColor = Color.White };
            Tabs.TabBarPages.Add(page);
            return page;
        }

        /// <summary>
        /// Lays out row n 34 px below row n-1, with the label at y 20 + 34n and the box at x 190, y
        /// 16 + 34n. For row 2 the label sits at y 88 and the box at y 84.
        /// </summary>
        private static void AddRow(Control page, int row, string label, Control box)
        {
            page.Controls.Add(new Label { Text = label, Location = new Point(16, 20 + row * 34), AutoSize = true });
            box.Location = new Point(190, 16 + row * 34);
            page.Controls.Add(box);
        }
    }
}

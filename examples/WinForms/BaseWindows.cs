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
            buttons.Controls.Add(ToolButton("Base controls", () => new BaseControlsWindow()));
        }
    }

    /// <summary>
    /// A form with its own title bar holding sheet tabs, one page per control: number boxes, a
    /// progress bar, a colour picker and a rounded panel.
    /// </summary>
    public class BaseControlsWindow : SfForm
    {
        public BaseControlsWindow()
        {
            Text = "Base controls";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(520, 340);
            Tabs = new TabBarSplitterControl { Dock = DockStyle.Fill, Style = TabBarSplitterStyle.Office2016Colorful };
            Controls.Add(Tabs);

            TabBarPage numbers = AddPage("Numbers");
            DoubleBox = new DoubleTextBox { MinValue = -1000, MaxValue = 1000, NumberDecimalDigits = 2, Width = 120 };
            IntegerBox = new IntegerTextBox { MinValue = 0, MaxValue = 100, Width = 120 };
            PercentBox = new PercentTextBox { MinValue = 0, MaxValue = 100, Width = 120 };
            AddRow(numbers, 0, "Amount (-1000 to 1000)", DoubleBox);
            AddRow(numbers, 1, "Count (0 to 100)", IntegerBox);
            AddRow(numbers, 2, "Share (0 to 100 %)", PercentBox);

            TabBarPage progress = AddPage("Progress");
            Progress = new ProgressBarAdv { Location = new Point(16, 16), Size = new Size(300, 24), Step = 25, ProgressStyle = ProgressBarStyles.Office2016Colorful };
            StepButton = new ButtonAdv { Text = "Step", Location = new Point(16, 52), Size = new Size(90, 28) };
            StepButton.Click += (sender, e) => Progress.PerformStep();
            progress.Controls.Add(Progress);
            progress.Controls.Add(StepButton);

            TabBarPage colours = AddPage("Colours");
            ColorPicker = new ColorPickerButton { Text = "Pick a colour", Location = new Point(16, 16), Size = new Size(140, 32) };
            ColorLabel = new Label { Location = new Point(170, 24), AutoSize = true, Text = "Black" };
            ColorPicker.ColorSelected += (sender, e) => ColorLabel.Text = ColorPicker.SelectedColor.Name;
            colours.Controls.Add(ColorPicker);
            colours.Controls.Add(ColorLabel);

            TabBarPage panel = AddPage("Panel");
            RoundedPanel = new GradientPanelExt { Location = new Point(16, 16), Size = new Size(260, 140), CornerRadius = 16, BorderColor = Color.SteelBlue, BorderThickness = 2 };
            RoundedPanel.Controls.Add(new Label { Text = "A panel with rounded corners", Dock = DockStyle.Top, AutoSize = true });
            panel.Controls.Add(RoundedPanel);
        }

        public TabBarSplitterControl Tabs { get; private set; }

        public DoubleTextBox DoubleBox { get; private set; }

        public IntegerTextBox IntegerBox { get; private set; }

        public PercentTextBox PercentBox { get; private set; }

        public ProgressBarAdv Progress { get; private set; }

        public ButtonAdv StepButton { get; private set; }

        public ColorPickerButton ColorPicker { get; private set; }

        public Label ColorLabel { get; private set; }

        public GradientPanelExt RoundedPanel { get; private set; }

        private TabBarPage AddPage(string text)
        {
            var page = new TabBarPage { Text = text, BackColor = Color.White };
            Tabs.TabBarPages.Add(page);
            return page;
        }

        private static void AddRow(Control page, int row, string label, Control box)
        {
            page.Controls.Add(new Label { Text = label, Location = new Point(16, 20 + row * 34), AutoSize = true });
            box.Location = new Point(190, 16 + row * 34);
            page.Controls.Add(box);
        }
    }
}

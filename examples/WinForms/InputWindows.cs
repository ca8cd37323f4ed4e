/*
 * Builds a tabbed window of value-picking controls and wires each one to a label that echoes its
 * current value. MainForm's partial part hands ToolButton a lambda that constructs an
 * InputControlsWindow. The constructor creates the TabControl first, because AddPage adds every
 * page to it, and then fills each page in turn. Tile draws the coloured discs that fill the image
 * streamer's ImageList. Every control is kept in a public property with a private setter, so other
 * code can read and drive the controls but only the constructor assigns them.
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
    /// The window of the value-picking controls.
    /// </summary>
    public partial class MainForm
    {
        private void AddInputButtons(FlowLayoutPanel buttons)
        {
            // The button is given a factory rather than a window, so an InputControlsWindow is
            // built only when ToolButton calls the lambda.
            buttons.Controls.Add(ToolButton("Value pickers", () => new InputControlsWindow()));
        }
    }

    /// <summary>
    /// One page per control: numeric and domain up-downs, a rating, radial sliders and an image
    /// streamer, each with a label telling the value picked.
    /// </summary>
    public class InputControlsWindow : Form
    {
        public InputControlsWindow()
        {
            Text = "Value pickers";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(520, 360);
            // Tabs must exist before the first AddPage call, which adds each page to
            // Tabs.TabPages; pages appear in the order they are added.
            Tabs = new TabControl { Dock = DockStyle.Fill };
            Controls.Add(Tabs);

            TabPage upDown = AddPage("Up-down");
            // Guests takes values from 1 to 10 and starts at 8, which is what the first call of
            // update reports.
            Guests = new NumericUpDownExt { Location = new Point(16, 16), Width = 80, Minimum = 1, Maximum = 10, Value = 8, VisualStyle = VisualStyle.Office2016Colorful };
            CupSize = new DomainUpDownExt { Location = new Point(16, 56), Width = 120, SpinOrientation = Orientation.Horizontal };
            CupSize.Items.AddRange(new[] { "Small", "Medium", "Large" });
            // The index is set after the items are added, so the box starts on Medium.
            CupSize.SelectedIndex = 1;
            // Themed uses ThemeName rather than VisualStyle and is not wired to update, so its
            // value never shows in the label.
            Themed = new NumericUpDownExt { Location = new Point(16, 96), Width = 80, ThemeName = "Office2019Colorful", Value = 3 };
            UpDownLabel = new Label { Location = new Point(150, 20), AutoSize = true };
            // One handler serves both up-downs and reads both controls each time, so the label
            // always shows the pair; with the start values it reads Guests: 8, cup: Medium.
            EventHandler update = (sender, e) => UpDownLabel.Text = "Guests: " + Guests.Value + ", cup: " + CupSize.Text;
            Guests.ValueChanged += update;
            CupSize.SelectedItemChanged += update;
            upDown.Controls.AddRange(new Control[] { Guests, CupSize, Themed, UpDownLabel });
            // Called once by hand so the label has text before any ValueChanged or
            // SelectedItemChanged event fires.
            update(null, EventArgs.Empty);

            TabPage rating = AddPage("Rating");
            // Half precision lets the value land on halves, so the label can read Rating: 3.5 of
            // 5.
            Rating = new RatingControl { Location = new Point(16, 16), Size = new Size(200, 34), Precision = PrecisionModes.Half, Style = RatingControl.Styles.Office2016Colorful };
            Rating.ResetButton.Visible = true;
            Hearts = new RatingControl { Location = new Point(16, 60), Size = new Size(200, 34), Shape = Shapes.Heart, ThemeName = "Office2019Colorful", Value = 2 };
            // The start text is fixed and is replaced only by the first ValueChanged; Hearts has
            // no handler, so its value of 2 never reaches the label.
            RatingLabel = new Label { Location = new Point(240, 24), AutoSize = true, Text = "Rating: 0 of 5" };
            // The value comes from the event's arguments while the count is read from the control,
            // so five items and a value of 4 give Rating: 4 of 5.
            Rating.ValueChanged += (sender, e) => RatingLabel.Text = "Rating: " + e.Value + " of " + Rating.ItemsCount;
            rating.Controls.AddRange(new Control[] { Rating, Hearts, RatingLabel });
            // A tip of a header, a description and a footer in the theme's colours.
            RatingTip = new SuperToolTip { ThemeName = "Office2016Colorful", InitialDelay = 300 };
            var tip = new ToolTipInfo();
            tip.Items.Add(new ToolTipItem { Text = "Rate the stay", EnableSeparator = true });
            tip.Items.Add(new ToolTipItem { Text = "Click a star, or its left half for half a star; the button at the right clears it." });
            tip.Items.Add(new ToolTipItem { Text = "Ratings are kept anonymous" });
            // The tip is attached to Rating only; Hearts gets none.
            RatingTip.SetToolTipInfo(Rating, tip);
            // RatingTip is a component, not an entry in Controls, so it is disposed explicitly
            // when the form is disposed.
            Disposed += (sender, e) => RatingTip.Dispose();

            TabPage radial = AddPage("Radial slider");
            Volume = new RadialSlider { Location = new Point(16, 16), Size = new Size(200, 200), Text = "Volume", Style = RadialSliderStyle.Office2016Colorful };
            // Balance runs from -50 to 50, so its middle is zero; it has no label.
            Balance = new RadialSlider { Location = new Point(240, 16), Size = new Size(200, 200), Text = "Balance", SliderStyle = SliderStyles.Frame, ThemeName = "Office2019Colorful",
                MinimumValue = -50, MaximumValue = 50 };
            VolumeLabel = new Label { Location = new Point(16, 230), AutoSize = true, Text = "Volume: 0" };
            // Math.Round rounds halves to even by default, so 42.6 shows as 43 and 42.5 as 42.
            Volume.ValueChanged += (sender, e) => VolumeLabel.Text = "Volume: " + Math.Round(Volume.Value);
            radial.Controls.AddRange(new Control[] { Volume, Balance, VolumeLabel });

            TabPage stream = AddPage("Image streamer");
            // The 48 by 48 image size matches the bitmaps Tile draws, so the five discs are not
            // rescaled.
            var images = new ImageList { ImageSize = new Size(48, 48) };
            foreach (Color color in new[] { Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.Crimson, Color.Gold })
            {
                images.Images.Add(Tile(color));
            }
            // The streamer shows the images of this list, one disc per colour in the loop's order.
            Streamer = new ImageStreamer { Location = new Point(16, 16), Size = new Size(460, 80), ImageList = images, AnimationSpeed = 30, SliderSpeed = 3 };
            stream.Controls.Add(Streamer);
        }

        public TabControl Tabs { get; private set; }
        public NumericUpDownExt Guests { get; private set; }
        public DomainUpDownExt CupSize { get; private set; }
        public NumericUpDownExt Themed { get; private set; }
        public Label UpDownLabel { get; private set; }
        public RatingControl Rating { get; private set; }
        public RatingControl Hearts { get; private set; }
        public Label RatingLabel { get; private set; }
        public SuperToolTip RatingTip { get; private set; }
        public RadialSlider Volume { get; private set; }
        public RadialSlider Balance { get; private set; }
        public Label VolumeLabel { get; private set; }
        public ImageStreamer Streamer { get; private set; }

        private TabPage AddPage(string text)
        {
            // Each page gets a white back colour and is returned so the caller can add its
            // controls.
            var page = new TabPage(text) { BackColor = Color.White };
            Tabs.TabPages.Add(page);
            return page;
        }

        private static Image Tile(Color color)
        {
            // Each tile is a white square with a 40-pixel disc inset 4 pixels on every side; the
            // Graphics and brush are disposed here, while the bitmap goes to the caller, here the
            // ImageList.
            var bitmap = new Bitmap(48, 48);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Brush brush = new SolidBrush(color))
            {
                g.Clear(Color.White);
                g.FillEllipse(brush, 4, 4, 40, 40);
            }
            return bitmap;
        }
    }
}

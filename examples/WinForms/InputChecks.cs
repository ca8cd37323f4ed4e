/*
 * Drives the value-picker window without a user. It opens the window, shows each page in turn and
 * gives its control a value through simulated clicks or a hover. It then reports the resulting
 * label text, saves a picture and adds one to failures for each page whose control ends in the
 * wrong state. All pages share the one open window, which is closed only after the last page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.WinForms.Controls;

namespace WinFormsExample
{
    /// <summary>
    /// The run without a user of the value pickers: each page is shown and its control given a
    /// value with the mouse, as a user does.
    /// </summary>
    public partial class CheckScript
    {
        private void RunInputs()
        {
            var window = Open(new InputControlsWindow());

            ShowInputPage(window, "Up-down");
            // The first child that is not the TextBox is taken as the up-down's button part, and
            // clicking its upper half counts as pressing up.
            Control buttons = window.Guests.Controls.Cast<Control>().First(c => !(c is TextBox));
            // Three presses from 8 give 9, 10 and then 10 again at the maximum, so the value must
            // end at exactly 10.
            for (int i = 0; i < 3; i++)
            {
                ClickAt(buttons, new Rectangle(0, 0, buttons.Width, buttons.Height / 2));
            }
            Report("numeric up-down", "up pressed three times from 8, maximum 10: \"" + window.UpDownLabel.Text + "\"");
            if (window.Guests.Value != 10)
            {
                failures++;
            }
            Save(window, "Inputs_UpDown");

            ShowInputPage(window, "Rating");
            // The pointer rests on the rating: its super tooltip shows the header, description
            // and footer in the theme's colours.
            List<ToolTipInfo> tips = Hover(window.RatingTip, window.Rating);
            Form tipWindow = window.RatingTip.ToolTipWindowForm;
            if (tipWindow != null)
            {
                Save(tipWindow, "Inputs_SuperToolTip");
            }
            ToolTipInfo themed = tips.FirstOrDefault();
            Report("super tooltip", tips.Count + " shown while the pointer rested on the rating" + (themed == null ? "" : ": "
                + string.Join(" / ", themed.Items.Cast<ToolTipItem>().Select(i => i.Text + " (" + ColorTranslator.ToHtml(i.Style.ForeColor) + (i.Style.Font.Bold ? ", bold" : "") + ")"))
                + " on " + ColorTranslator.ToHtml(themed.Items[0].Style.BackColor) + ", border " + ColorTranslator.ToHtml(themed.BorderColor)));
            // Counts a failure unless exactly one tip was shown, its window exists and is not
            // under the pointer, and it has three items, each with a Style. The shown info must
            // also be a different object from the one registered for the rating.
            if (tips.Count != 1 || tipWindow == null || tipWindow.Bounds.Contains(Cursor.Position) || themed.Items.Count != 3
                || themed.Items.Cast<ToolTipItem>().Any(i => i.Style == null) || themed == window.RatingTip.GetToolTipInfo(window.Rating))
            {
                failures++;
            }
            // Hidden before the click so the tip is not left showing over the rating.
            window.RatingTip.Hide();
            Rectangle fourth = window.Rating.GetItemBounds(3);
            // GetItemBounds(3) is the fourth star, and clicking only its left half should give a
            // half star, so the value expected is 3.5.
            ClickAt(window.Rating, new Rectangle(fourth.X, fourth.Y, fourth.Width / 2, fourth.Height));
            Report("rating", "clicked the left half of the fourth star: \"" + window.RatingLabel.Text + "\"");
            // Read before the reset below, which brings the value back to 0.
            bool rated = window.Rating.Value == 3.5f;
            Save(window, "Inputs_Rating");
            // The first Button among the rating's children is taken as its reset button.
            window.Rating.Controls.OfType<Button>().First().PerformClick();
            Report("rating", "reset button pressed: \"" + window.RatingLabel.Text + "\"");
            if (!rated || window.Rating.Value != 0)
            {
                failures++;
            }

            ShowInputPage(window, "Radial slider");
            PointF centre = window.Volume.Centre;
            // A one-pixel click at the centre's x and at y 20, above the centre, should put the
            // value at 50 once rounded.
            ClickAt(window.Volume, new Rectangle((int)centre.X, 20, 1, 1));
            Report("radial slider", "clicked straight above the centre: \"" + window.VolumeLabel.Text + "\"");
            if (Math.Round(window.Volume.Value) != 50)
            {
                failures++;
            }
            Save(window, "Inputs_RadialSlider");

            ShowInputPage(window, "Image streamer");
            Bitmap before = Picture(window.Streamer);
            // Fifteen rounds of pumping messages with 30 ms pauses give the streamer about 450 ms
            // to move.
            for (int i = 0; i < 15; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(30);
            }
            Bitmap after = Picture(window.Streamer);
            // Only the middle row of the two pictures is compared, and any differing pixel counts
            // as movement.
            bool moved = Enumerable.Range(0, before.Width).Any(x => before.GetPixel(x, before.Height / 2) != after.GetPixel(x, after.Height / 2));
            Report("image streamer", moved ? "the images moved on" : "the images stand still");
            if (!moved)
            {
                failures++;
            }
            Save(window, "Inputs_ImageStreamer");
            window.Close();
        }

        private void ShowInputPage(InputControlsWindow window, string text)
        {
            // First throws if no tab has exactly this caption, and DoEvents lets the newly
            // selected page lay out and paint before it is used.
            window.Tabs.SelectedTab = window.Tabs.TabPages.Cast<TabPage>().First(p => p.Text == text);
            Application.DoEvents();
            Report("value pickers", "page \"" + text + "\" shown");
        }

        private static Bitmap Picture(Control control)
        {
            // Paints the control into a new bitmap of its own size, so two moments can be compared
            // pixel by pixel.
            var bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap;
        }
    }
}

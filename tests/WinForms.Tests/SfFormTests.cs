/*
 * Tests a form that paints its own caption bar, using real windows, screen bitmaps and simulated
 * mouse input. Each test shows a form, pumps messages so it lays out and paints, and then checks
 * pixels drawn by DrawToBitmap against colours from the form's Style. The Button helper reads a
 * caption button's rectangle from the title bar through reflection, and Click turns that rectangle
 * into a press and release at its centre. The last two tests draw straight into a bitmap's
 * Graphics with the shared painters, without a form.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Syncfusion.WinForms.Controls;
using Syncfusion.WinForms.Core;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The form that draws its own title bar: the bar is painted in its style above the controls,
    /// and its buttons do their work.
    /// </summary>
    [Collection("Windows")]
    public class SfFormTests
    {
        [Fact]
        public void SfFormShowsItsTitleBarAboveItsControls()
        {
            // The form has a fixed on-screen position and a 400 by 300 client area, the same size
            // as the bitmap, so bitmap pixels map one to one onto client coordinates.
            using (var form = new SfForm { Text = "Report", ClientSize = new Size(400, 300), StartPosition = FormStartPosition.Manual, Location = new Point(10, 10) })
            using (var bitmap = new Bitmap(400, 300))
            {
                form.Style.TitleBar.BackColor = Color.FromArgb(0, 120, 215);
                var content = new Panel { Dock = DockStyle.Top, Height = 40 };
                form.Controls.Add(content);
                // Showing the form and pumping messages lays it out and paints it once, which
                // fills in the button rectangles read below.
                form.Show();
                Application.DoEvents();

                // The caption's height is taken from the form's top padding, so a control docked
                // to the top must start exactly there, below the painted bar.
                int captionBottom = form.Padding.Top;
                Assert.Equal(captionBottom, content.Top);
                Assert.True(captionBottom >= form.GetCaptionBarHeight());

                form.DrawToBitmap(bitmap, new Rectangle(0, 0, 400, 300));
                // The sample point is 150 pixels in and halfway down the caption, so it lands on
                // the bar's own background colour.
                Assert.Equal(Color.FromArgb(0, 120, 215).ToArgb(), bitmap.GetPixel(150, captionBottom / 2).ToArgb());
                Rectangle close = Button(form, "CloseRect");
                // The close button must fit inside the client width and have the width reported by
                // GetCloseButtonSize, and the maximize button must end at or before the close
                // button's left edge.
                Assert.True(close.Right <= form.ClientSize.Width && close.Width == form.GetCloseButtonSize().Width);
                Assert.True(Button(form, "MaximizeRect").Right <= close.Left);
            }
        }

        [Fact]
        public void CaptionButtonsLightUpUnderTheMouseAndAskForHelpAndClose()
        {
            // HelpButton is on so that the title bar lays out a help rectangle for the later
            // click.
            using (var form = new SfForm { Text = "Buttons", ClientSize = new Size(400, 300), HelpButton = true })
            {
                bool closed = false, help = false;
                form.FormClosed += (sender, e) => closed = true;
                form.HelpButtonClicked += (sender, e) => help = true;
                form.Show();
                // Refresh forces a paint, so the rectangles Button reads describe this layout.
                form.Refresh();
                Application.DoEvents();

                Rectangle close = Button(form, "CloseRect");
                // The pointer moves to 3 pixels inside the close button's top-left corner, and the
                // bitmap is sampled at that same point.
                TabBarTests.Raise(form, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, close.X + 3, close.Y + 3, 0));
                using (var bitmap = new Bitmap(form.ClientSize.Width, form.ClientSize.Height))
                {
                    form.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                    Assert.Equal(form.Style.TitleBar.CloseButtonHoverBackColor.ToArgb(), bitmap.GetPixel(close.X + 3, close.Y + 3).ToArgb());
                }

                // A click on the help button must only raise HelpButtonClicked; the form must stay
                // open.
                Click(form, Button(form, "HelpRect"));
                Assert.True(help);
                Assert.False(closed);

                // The form is painted again before CloseRect is read, so the click uses a
                // rectangle from the latest paint.
                form.Refresh();
                Click(form, Button(form, "CloseRect"));
                // Pumping messages lets the close finish and raise FormClosed before the flag is
                // checked.
                Application.DoEvents();
                Assert.True(closed);
            }
        }

        [Fact]
        public void RichTextTheBoxRejectsLeavesTheGraphicsFreeToDraw()
        {
            // After a rich text drawn, one whose picture stops after its PNG signature: the box cannot load it.
            const string rtf = @"{\rtf1 Logo {\pict\pngblip 89504e470d0a1a0a}}";
            using (var bitmap = new Bitmap(60, 30))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // A plain rich text without a picture draws without an error, and both failing
                // calls come after it on the same Graphics.
                TextPainter.DrawRichText(g, @"{\rtf1 Logo}", new RectangleF(0, 0, 60, 30));
                Assert.ThrowsAny<ArgumentException>(() => TextPainter.DrawRichText(g, rtf, new RectangleF(0, 0, 60, 30)));
                // The fill checks that the Graphics still accepts drawing after the failed call.
                g.FillRectangle(Brushes.Red, 0, 0, 60, 30);
                // The longer overload, with font, colour, flag and reading direction, must fail
                // the same way and also leave the Graphics usable.
                Assert.ThrowsAny<ArgumentException>(() => TextPainter.DrawRichText(g, rtf, new RectangleF(0, 0, 60, 30), SystemFonts.DefaultFont, Color.Black, false, RightToLeft.No));
                g.FillRectangle(Brushes.Red, 0, 0, 60, 30);
            }
        }

        [Fact]
        public void ATwoColourGradientRunsFromEdgeToEdgeOfItsRectangle()
        {
            using (var bitmap = new Bitmap(160, 160))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The horizontal gradient covers x from 50 to 149, so its first and last columns
                // are the two pixels sampled below.
                BrushPainter.FillGradient(g, new Rectangle(50, 0, 100, 10), Color.Red, Color.Blue);
                // The trailing true gives the vertical form, covering y from 50 to 149 in a strip
                // 10 pixels wide.
                BrushPainter.FillGradient(g, new Rectangle(0, 50, 10, 100), Color.Red, Color.Blue, true);
                // Red at the left and at the top, blue at the right and at the bottom.
                Assert.InRange(bitmap.GetPixel(50, 5).B, 0, 10);
                // The range 0 to 10 allows for the small blend present even at an end pixel.
                Assert.InRange(bitmap.GetPixel(149, 5).R, 0, 10);
                Assert.InRange(bitmap.GetPixel(5, 50).B, 0, 10);
                Assert.InRange(bitmap.GetPixel(5, 149).R, 0, 10);
            }
        }

        /// <summary>
        /// Where the title bar put one of its buttons at the last paint.
        /// </summary>
        private static Rectangle Button(SfForm form, string name)
        {
            // The title bar and its rectangles are not public, so both lookups use instance and
            // non-public binding flags.
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            object bar = typeof(SfForm).GetProperty("TitleBar", flags).GetValue(form);
            return (Rectangle)bar.GetType().GetProperty(name, flags).GetValue(bar);
        }

        private static void Click(Form form, Rectangle button)
        {
            // Clicks at the centre, for example a rectangle at x 360 with width 30 gives x 375;
            // the press and the release use the same point.
            var at = new MouseEventArgs(MouseButtons.Left, 1, button.X + button.Width / 2, button.Y + button.Height / 2, 0);
            TabBarTests.Raise(form, "OnMouseDown", at);
            TabBarTests.Raise(form, "OnMouseUp", at);
        }
    }
}

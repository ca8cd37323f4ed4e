/*
 * Tests BannerTextProvider by counting dark pixels on screen before and after banner text is set,
 * because the hint can only be seen in what is painted. One test uses a plain TextBox in focus
 * mode. The other puts a TextBoxBarItem on an XPToolBar and reaches the toolbar's item renderer by
 * reflection. A mouse press opens the renderer's inline editor, and the test then checks that
 * Escape discards the typed text while Enter stores it and raises Click.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The banner text provider shows its hint in an empty text box that has no focus.
    /// </summary>
    [Collection("Windows")]
    public class BannerTextTests
    {
        /// <summary>
        /// Counts pixels with brightness under 0.5 in the control's client area as copied from the
        /// screen, so the control must be shown and not covered. The Refresh and ten pumped waits
        /// of 20 ms each let painting finish before the copy.
        /// </summary>
        private static int DarkPixels(Control control)
        {
            control.Refresh();
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Rectangle bounds = control.RectangleToScreen(control.ClientRectangle);
            using (var bitmap = new Bitmap(bounds.Width, bounds.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                }
                int dark = 0;
                for (int x = 0; x < bitmap.Width; x++)
                {
                    for (int y = 0; y < bitmap.Height; y++)
                    {
                        dark += bitmap.GetPixel(x, y).GetBrightness() < 0.5f ? 1 : 0;
                    }
                }
                return dark;
            }
        }

        [Fact]
        public void AnEmptyTextBoxShowsItsBannerText()
        {
            using (var form = new Form { ClientSize = new Size(300, 80), StartPosition = FormStartPosition.Manual, Location = new Point(50, 50) })
            using (var provider = new BannerTextProvider())
            {
                var other = new Button { Location = new Point(10, 40) };
                // With no border, no border pixels add to the dark count.
                var box = new TextBox { Location = new Point(10, 10), Width = 200, BorderStyle = BorderStyle.None };
                form.Controls.Add(box);
                form.Controls.Add(other);
                form.Show();
                // Focus goes to the button, so the box has no focus when the banner is first
                // measured.
                other.Focus();
                Assert.True(provider.CanExtend(box));
                // The provider must refuse a combo box in DropDownList style.
                Assert.False(provider.CanExtend(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }));
                int before = DarkPixels(box);

                provider.SetBannerText(box, new BannerTextInfo("Type a name", true, null, Color.Black, BannerTextMode.FocusMode));
                int shown = DarkPixels(box);
                Assert.Equal("Type a name", provider.GetBannerText(box).Text);

                // Setting and clearing the text leaves the box empty again, so only the focus
                // taken next can hide the banner.
                box.Text = "x";
                box.Text = "";
                box.Focus();
                int focused = DarkPixels(box);

                // The margin of 20 dark pixels keeps small repaint differences from passing as a
                // drawn banner.
                Assert.True(shown > before + 20, "banner drawn: " + before + " -> " + shown);
                Assert.True(focused < shown, "focus mode hides the banner: " + focused);
            }
        }

        [Fact]
        public void ABarTextBoxShowsItsBannerInItsBoxAndItsEditorAndKeepsATextOnlyOnEnter()
        {
            using (var form = new Form { ClientSize = new Size(300, 80), StartPosition = FormStartPosition.Manual, Location = new Point(50, 50) })
            using (var provider = new BannerTextProvider())
            {
                var find = new TextBoxBarItem("Find") { MinWidth = 150 };
                int clicks = 0;
                find.Click += (s, e) => clicks++;
                var toolBar = new XPToolBar();
                toolBar.Items.Add(find);
                form.Controls.Add(toolBar);
                form.Show();
                Assert.True(provider.CanExtend(find));
                int before = DarkPixels(toolBar);
                provider.SetBannerText(find, new BannerTextInfo("Search here", true, null, Color.Black, BannerTextMode.EditMode));
                int shown = DarkPixels(toolBar);
                Assert.True(shown > before + 20, "banner drawn in the box: " + before + " -> " + shown);

                // BarRenderer is not public on XPToolBar, so it is read by reflection to reach the
                // TextBoxItemRenderer, which gives the box bounds and the inline editor.
                var renderers = (BarRenderer)typeof(XPToolBar).GetProperty("BarRenderer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(toolBar, null);
                var renderer = renderers.BarItemRenderers.OfType<TextBoxItemRenderer>().Single();
                Rectangle box = renderer.GetBoxBounds();
                // A press at the centre of the box opens the editor. Editor is null again once
                // Escape closes it.
                NavigationJobTests.MouseDown(toolBar, box.Left + box.Width / 2, box.Top + box.Height / 2);
                TextBox editor = renderer.Editor;
                Assert.NotNull(editor);
                Assert.True(DarkPixels(editor) > 20, "banner drawn in the editor");

                editor.Text = "abc";
                NavigationJobTests.KeyDown(editor, Keys.Escape);
                Assert.Null(renderer.Editor);
                // Escape drops the typed text: the item's value stays empty and Click is not
                // raised.
                Assert.Equal("", find.TextBoxValue);
                Assert.Equal(0, clicks);

                NavigationJobTests.MouseDown(toolBar, box.Left + box.Width / 2, box.Top + box.Height / 2);
                renderer.Editor.Text = "abc";
                // Enter commits the editor text to TextBoxValue and raises Click once.
                NavigationJobTests.KeyDown(renderer.Editor, Keys.Enter);
                Assert.Equal("abc", find.TextBoxValue);
                Assert.Equal(1, clicks);
            }
        }
    }
}

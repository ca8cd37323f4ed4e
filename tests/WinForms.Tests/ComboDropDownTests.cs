/*
 * Checks that ComboDropDown opens its PopupControlContainer from a press on the button area, or
 * from a press anywhere on the box in DropDownList style, and closes it on Escape. Also checks
 * that CardLayout shows only the selected panel, sized to the container's display rectangle.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The combo drop-down drops its control down below itself and closes it; the card layout
    /// shows one card.
    /// </summary>
    [Collection("Windows")]
    public class ComboDropDownTests
    {
        [Fact]
        public void TheButtonDropsThePopupControlDownBelowTheBox()
        {
            using (var form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(100, 100) })
            {
                var combo = new ComboDropDown { Location = new Point(10, 10), Width = 160 };
                var popup = new PopupControlContainer { Size = new Size(100, 80) };
                combo.PopupControl = popup;
                form.Controls.Add(combo);
                form.Show();

                // The press is half a scroll bar width in from the right edge, inside the
                // drop-down button. For a combo 160 wide and a scroll bar width of 17, that is 160
                // - 8 - 1 = 151.
                int button = combo.Width - SystemInformation.VerticalScrollBarWidth / 2 - 1;
                TabBarTests.Raise(combo, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, button, combo.Height / 2, 0));
                Assert.True(combo.DroppedDown);
                // The popup host opens at the combo's bottom-left corner in screen coordinates and
                // takes the combo's width.
                Assert.Equal(combo.PointToScreen(new Point(0, combo.Height)), popup.PopupHost.Location);
                Assert.Equal(combo.Width, popup.Width);

                TabBarTests.Raise(combo, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                Assert.False(combo.DroppedDown);

                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                Assert.True(combo.TextBox.ReadOnly);
                // In DropDownList style the text is read-only, and a press at x 5, far from the
                // button, still drops the popup down.
                TabBarTests.Raise(combo, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, combo.Height / 2, 0));
                Assert.True(combo.DroppedDown);
                combo.HideDropDown();
            }
        }

        [Fact]
        public void CardLayoutShowsTheSelectedCardFillingItsContainer()
        {
            using (var form = new Form())
            using (var layout = new CardLayout())
            {
                var panel = new Panel { Size = new Size(200, 100) };
                form.Controls.Add(panel);
                form.Show();
                foreach (string name in new[] { "first", "second", "third" })
                {
                    panel.Controls.Add(new Panel { Name = name });
                }
                // Setting the container takes its child panels as cards, named by their control
                // Name, and selects the first.
                layout.ContainerControl = panel;
                Assert.Equal(new[] { "first", "second", "third" }, layout.GetCardNames().Cast<string>());
                Assert.Equal("first", layout.SelectedCard);

                layout.SelectedCard = "third";
                Assert.Equal(panel.DisplayRectangle, panel.Controls["third"].Bounds);
                Assert.Equal(new[] { false, false, true }, panel.Controls.Cast<Control>().Select(c => c.Visible));
            }
        }
    }
}

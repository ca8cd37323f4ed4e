/*
 * Checks that the value-picking controls take their value from clicks at computed points inside
 * them, that their change events fire and can veto a value, and that theme colours, a property
 * reset and the accessible description follow the control's state. Each test adds the control to a
 * form, shows it, clicks through the Mouse helper and reads back Value or the related property.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The value-picking controls (rating, numeric up-down, radial slider) taking their value
    /// from the mouse as a user gives it.
    /// </summary>
    [Collection("Windows")]
    public class InputControlsTests
    {
        [Fact]
        public void RatingTakesItsValueFromTheClickedItem()
        {
            using (var form = new Form())
            {
                // Five items with half-step precision, so a click in the left part of an item
                // gives a half value.
                var rating = new RatingControl { ItemsCount = 5, Precision = PrecisionModes.Half };
                float changed = -1;
                rating.ValueChanged += (s, e) => changed = e.Value;
                form.Controls.Add(rating);
                form.Show();

                // GetItemBounds is zero-based: index 2 is the third item.
                Rectangle third = rating.GetItemBounds(2);
                Mouse.Click(rating, new Point(third.X + 3, Mouse.Centre(third).Y));
                // A click 3 px inside the third item's left edge gives 2.5; one 3 px inside its
                // right edge gives 3.
                Assert.Equal(2.5f, rating.Value);
                Assert.Equal(2.5f, changed);

                Mouse.Click(rating, new Point(third.Right - 3, Mouse.Centre(third).Y));
                Assert.Equal(3f, rating.Value);

                // Cancelling any value above 4 makes a click on the fifth item leave the value at
                // 3.
                rating.ValueChanging += (s, e) => e.Cancel = e.Value > 4;
                Mouse.Click(rating, Mouse.Centre(rating.GetItemBounds(4)));
                Assert.Equal(3f, rating.Value);
            }
        }

        [Fact]
        public void ResetButtonImageIsClearedByItsReset()
        {
            var button = new ResetButton { BackgroundImage = new Bitmap(4, 4) };
            // Resetting through the type descriptor does what the designer's Reset command does,
            // and for this button that clears the image.
            TypeDescriptor.GetProperties(button)["BackgroundImage"].ResetValue(button);
            Assert.Null(button.BackgroundImage);
        }

        [Fact]
        public void NumericUpDownStopsAtItsLimitsAndTakesItsThemeColours()
        {
            using (var form = new Form())
            {
                var numeric = new NumericUpDownExt { Minimum = 0, Maximum = 2, ThemeName = "Office2019Colorful" };
                form.Controls.Add(numeric);
                form.Show();
                // The spin buttons are the child that is not the TextBox.
                Control buttons = numeric.Controls.Cast<Control>().First(c => !(c is TextBox));

                // Three clicks near the top step the value up from 0 and stop at the maximum of 2;
                // four near the bottom bring it down to 0 and hold it there.
                for (int i = 0; i < 3; i++)
                {
                    Mouse.Click(buttons, new Point(buttons.Width / 2, 2));
                }
                Assert.Equal(2m, numeric.Value);
                for (int i = 0; i < 4; i++)
                {
                    Mouse.Click(buttons, new Point(buttons.Width / 2, buttons.Height - 2));
                }
                Assert.Equal(0m, numeric.Value);

                numeric.ThemeStyle.BackColor = Color.Honeydew;
                Assert.Equal(Color.Honeydew, numeric.BackColor);
                // Once disabled, the back colour comes from the theme's disabled colour, not the
                // one set just before.
                numeric.Enabled = false;
                Assert.Equal(numeric.ThemeStyle.DisabledBackColor, numeric.BackColor);
            }
        }

        [Fact]
        public void RadialSliderTakesTheValueOfTheAngleClicked()
        {
            using (var form = new Form())
            {
                var slider = new RadialSlider { Size = new Size(200, 200), MinimumValue = 0, MaximumValue = 100 };
                int changes = 0;
                slider.ValueChanged += (s, e) => changes++;
                form.Controls.Add(slider);
                form.Show();

                // Straight up is half way round the range; the right, five sixths of it.
                Mouse.Click(slider, new Point(100, 20));
                // Values are compared to one decimal place.
                Assert.Equal(50, slider.Value, 1);
                Mouse.Click(slider, new Point(180, 100));
                Assert.Equal(83.3, slider.Value, 1);

                // In the gap below the range, the nearer end.
                Mouse.Click(slider, new Point(95, 180));
                // Clicks just left and right of the bottom centre fall on opposite sides of the
                // gap, giving the two opposite ends.
                Assert.Equal(0, slider.Value, 1);
                Mouse.Click(slider, new Point(110, 180));
                Assert.Equal(100, slider.Value, 1);
                // Each of the four clicks gave a new value, so each raised one change.
                Assert.Equal(4, changes);
            }
        }

        [Fact]
        public void DomainUpDownDescribesItselfToAScreenReaderBeforeAndAfterAnItemIsPicked()
        {
            using (var form = new Form())
            {
                var sizes = new DomainUpDownExt { Name = "sizes" };
                sizes.Items.AddRange(new[] { "Small", "Large" });
                form.Controls.Add(sizes);
                form.Show();

                // The description starts with comma-separated fields: type name, text, selected
                // index and selected item. Before anything is picked, the text and item are empty
                // and the index is -1.
                Assert.StartsWith("DomainUpDownExt,,-1,,", sizes.AccessibilityObject.Description);
                sizes.SelectedIndex = 1;
                Assert.StartsWith("DomainUpDownExt,Large,1,Large,", sizes.AccessibilityObject.Description);
            }
        }
    }
}

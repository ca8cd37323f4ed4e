/*
 * Sets text or keys on the number boxes under a fixed en-US culture and reads back value, text and
 * colours. Text set on a box is parsed and formatted back only when its validating handler runs.
 * Values are kept between MinValue and MaxValue, key presses are let through or blocked according
 * to what a number may hold, and the fore colour follows the value's sign. The constructor sets
 * the culture and Dispose puts back the one captured before it, so the grouping commas and decimal
 * points in the expected strings do not depend on the machine.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The number boxes: a typed number is kept, formatted, when the box is validated; their
    /// parsing, limits, typing filter and sign colours.
    /// </summary>
    [Collection("Windows")]
    public class NumberTextBoxTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the thread's culture
        /// as it was before the test replaced it.
        /// </summary>
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

        public NumberTextBoxTests()
        {
            // Expected texts such as "1,234.50" assume comma grouping and a dot decimal point, and
            // the parsing of "1,000" below relies on them too.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }

        /// <summary>
        /// Nothing is taken from typed text until this runs; it has TabBarTests.Raise run the box's
        /// OnValidating with a fresh, uncancelled CancelEventArgs.
        /// </summary>
        private static void Validate(TextBox box)
        {
            TabBarTests.Raise(box, "OnValidating", new CancelEventArgs());
        }

        /// <summary>
        /// Returns true when the box leaves the key press unhandled, which is how these tests read
        /// "accepted"; a handled press is one the box blocked.
        /// </summary>
        private static bool Typed(TextBox box, char key)
        {
            var e = new KeyPressEventArgs(key);
            TabBarTests.Raise(box, "OnKeyPress", e);
            return !e.Handled;
        }

        [Fact]
        public void DoubleTextBoxKeepsATypedNumberFormatted()
        {
            using (var box = new DoubleTextBox())
            {
                box.Text = "1234.5";
                Validate(box);

                Assert.Equal(1234.5, box.DoubleValue);
                Assert.Equal("1,234.50", box.Text);
            }
        }

        [Fact]
        public void TextThatIsNoNumberGivesTheLastValueBackAndNumbersAreKeptWithinTheLimits()
        {
            using (var box = new DoubleTextBox { MinValue = -10, MaxValue = 100, NumberDecimalDigits = 1 })
            {
                box.DoubleValue = 42;
                // Text that fails to parse leaves the last value, 42, and validation writes that
                // value back with one decimal digit as "42.0".
                box.Text = "4x2";
                Validate(box);
                Assert.Equal(42, box.DoubleValue);
                Assert.Equal("42.0", box.Text);

                // "1,000" parses with its grouping comma to 1000, above MaxValue, so 100 is kept.
                box.Text = "1,000";
                Validate(box);
                Assert.Equal(100, box.DoubleValue);

                box.DoubleValue = -50;
                Assert.Equal(-10, box.DoubleValue);

                // Lowering MaxValue to 5 leaves -10 as it is because it is still within the
                // limits; a later 7 is clamped to 5.
                box.MaxValue = 5;
                Assert.Equal(-10, box.DoubleValue);
                box.DoubleValue = 7;
                Assert.Equal(5, box.DoubleValue);
            }
            using (var box = new IntegerTextBox { MinValue = 0, MaxValue = long.MaxValue })
            {
                // 9007199254740993 is one above 2^53, where a double can no longer hold every
                // integer, so the exact match shows the value is not rounded as a double would
                // round it.
                box.Text = "9,007,199,254,740,993";
                Validate(box);
                Assert.Equal(9007199254740993L, box.IntegerValue);
                // 12.5 is no integer, so the last value stays.
                box.Text = "12.5";
                Validate(box);
                Assert.Equal(9007199254740993L, box.IntegerValue);
            }
            using (var box = new PercentTextBox())
            {
                // The value is the number before the percent sign, 12.5, not a fraction of one,
                // and it comes back with two decimals and the spaced sign.
                box.Text = "12.5 %";
                Validate(box);
                Assert.Equal(12.5, box.PercentValue);
                Assert.Equal("12.50 %", box.Text);
                // A bare number without the sign is accepted as well.
                box.Text = "7";
                Validate(box);
                Assert.Equal(7, box.PercentValue);
            }
        }

        [Fact]
        public void OnlyWhatANumberCanHoldCanBeTyped()
        {
            using (var box = new DoubleTextBox { MinValue = -5 })
            {
                box.Text = "";
                // With MinValue below zero, a minus sign may be typed into empty text.
                Assert.True(Typed(box, '-'));
                Assert.True(Typed(box, '3'));
                Assert.True(Typed(box, '\b'));
                Assert.False(Typed(box, 'a'));
                Assert.False(Typed(box, '%'));

                box.Text = "3.1";
                // Caret after "3.1": a second point and a minus sign away from the start are both
                // refused.
                box.SelectionStart = 3;
                Assert.False(Typed(box, '.'));
                Assert.False(Typed(box, '-'));
                // With "3.1" selected, the typed point replaces the text that holds the old one,
                // so it is allowed.
                box.SelectionStart = 0;
                box.SelectionLength = 3;
                Assert.True(Typed(box, '.'));
            }
            using (var box = new DoubleTextBox { MinValue = 0 })
            {
                box.Text = "";
                // A MinValue of zero rules out negatives, so the minus is blocked even at the
                // start.
                Assert.False(Typed(box, '-'));
            }
            using (var box = new IntegerTextBox())
            {
                // The integer box blocks the decimal point but lets the grouping comma through.
                Assert.False(Typed(box, '.'));
                Assert.True(Typed(box, ','));
            }
            using (var box = new PercentTextBox())
            {
                Assert.True(Typed(box, '%'));
            }
        }

        [Fact]
        public void TheTextTakesTheColourOfTheValuesSign()
        {
            using (var box = new IntegerTextBox { NegativeColor = Color.Red, ZeroColor = Color.Gray, PositiveColor = Color.Black })
            {
                // Setting IntegerValue recolours at once; typed text recolours only after
                // validation.
                box.IntegerValue = -3;
                Assert.Equal(Color.Red, box.ForeColor);
                box.IntegerValue = 0;
                Assert.Equal(Color.Gray, box.ForeColor);
                box.Text = "8";
                Validate(box);
                Assert.Equal(Color.Black, box.ForeColor);

                // ReadOnlyBackColor becomes the back colour once the box is read-only.
                box.ReadOnlyBackColor = Color.Beige;
                box.ReadOnly = true;
                Assert.Equal(Color.Beige, box.BackColor);
            }
        }
    }
}

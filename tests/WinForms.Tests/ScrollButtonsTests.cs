/*
 * Holds a horizontal scroll-buttons control's right button down and checks that it keeps raising
 * Scroll events until released. The events are raised with TabBarTests.Raise, and window messages
 * are pumped in between so repeated scrolls can be delivered. It then clicks the left button once.
 * The Windows collection keeps xUnit from running these tests in parallel with the others in that
 * collection.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The scroll buttons scroll on while a button is held.
    /// </summary>
    [Collection("Windows")]
    public class ScrollButtonsTests
    {
        [Fact]
        public void AHeldButtonScrollsAgainAndAgain()
        {
            // With a width of 40 and a height of 20, the two buttons split the width: the right
            // one covers x 20 to 39.
            using (var buttons = new ScrollButtons { ScrollButtonAppearance = ScrollButtonAppearance.Horizontal, Size = new Size(40, 20) })
            {
                var scrolls = new List<ScrollEventType>();
                buttons.Scroll += (sender, e) => scrolls.Add(e.Type);
                Rectangle right = buttons.GetButtonBounds(ScrollButton.Right);
                Assert.Equal(new Rectangle(20, 0, 20, 20), right);

                // The point (30, 10) lies inside the right button's bounds checked above.
                TabBarTests.Raise(buttons, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 30, 10, 0));
                // For 700 ms, pending messages are pumped every 10 ms so that scrolls repeated
                // while the button is held can fire.
                var until = System.DateTime.Now.AddMilliseconds(700);
                while (System.DateTime.Now < until)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                TabBarTests.Raise(buttons, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 30, 10, 0));
                // The count is taken at release, then messages are pumped for another 150 ms, so a
                // scroll arriving after release would show up as a larger count.
                int held = scrolls.Count;
                Application.DoEvents();
                System.Threading.Thread.Sleep(150);
                Application.DoEvents();

                Assert.True(held > 2, "scrolls while held: " + held);
                Assert.Equal(held, scrolls.Count);
                Assert.All(scrolls, type => Assert.Equal(ScrollEventType.SmallIncrement, type));

                // x 5 falls in the left button (0 to 19), so a single press and release there must
                // end with a decrement.
                TabBarTests.Raise(buttons, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 10, 0));
                TabBarTests.Raise(buttons, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 10, 0));
                Assert.Equal(ScrollEventType.SmallDecrement, scrolls[scrolls.Count - 1]);
            }
        }
    }
}

/*
 * Tests the tooltip component by driving it on real shown forms. One test sets a two-item tip on a
 * button, shows it directly, and records what the showing, shown and draw events report. Another
 * moves the real pointer onto a button, raises its mouse-enter, and pumps messages until well past
 * the initial delay. A third cancels in the showing handler. The Wait helper keeps the message
 * loop running, so timers and painting can happen during a test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.WinForms.Controls;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The tooltip: the items given to a control show in a window, unless a handler cancels.
    /// </summary>
    [Collection("Windows")]
    public class ToolTipTests
    {
        [Fact]
        public void ShowsTheItemsOfTheControlAndDrawsEachOne()
        {
            // The form is shown before the tip, so the button sits on a visible form with a handle
            // when Show is called.
            using (var form = new Form())
            using (var button = new Button { Text = "Save" })
            using (var toolTip = new SfToolTip())
            {
                form.Controls.Add(button);
                form.Show();
                var info = new ToolTipInfo();
                info.Items.Add(new ToolTipItem { Text = "Save", EnableSeparator = true });
                info.Items.Add(new ToolTipItem { Text = "Writes the document to disk." });
                toolTip.SetToolTipInfo(button, info);
                // Each handler stores the info it receives, so the asserts can check by reference
                // that the same ToolTipInfo object passed through both events.
                ToolTipInfo showing = null, shown = null;
                var drawn = new List<string>();
                toolTip.ToolTipShowing += (sender, e) => showing = e.ToolTipInfo;
                toolTip.ToolTipShown += (sender, e) => shown = e.ToolTipInfo;
                toolTip.DrawToolTipItem += (sender, e) => drawn.Add(e.ToolTipItem.Text);

                toolTip.Show(button);
                Form window = toolTip.ToolTipWindowForm;
                Assert.NotNull(window);
                // Refresh paints the tip window at once, and that paint is what runs the
                // DrawToolTipItem handler for each item; without it the drawn list could still be
                // empty at the assert.
                window.Refresh();

                Assert.Same(info, showing);
                Assert.Same(info, shown);
                // Items are expected to be drawn in the order they were added.
                Assert.Equal(new[] { "Save", "Writes the document to disk." }, drawn);
                Assert.True(window.Width <= info.MaxWidth);
                // GetToolTip gives "Save", the text of the first item, although the info holds two
                // items.
                Assert.Equal("Save", toolTip.GetToolTip(button));

                toolTip.Hide();
                Assert.False(toolTip.IsShowing);
                form.Close();
            }
        }

        [Fact]
        public void HoveringTheControlShowsItsTipOnceClearOfThePointer()
        {
            // A fixed location and client size give the button a known screen position, so the
            // point (75, 20) inside it maps to a predictable screen point.
            using (var form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(100, 100), ClientSize = new Size(300, 200) })
            using (var button = new Button { Text = "Save", Bounds = new Rectangle(50, 50, 150, 40) })
            using (var toolTip = new SfToolTip { InitialDelay = 100 })
            {
                form.Controls.Add(button);
                form.Show();
                toolTip.SetToolTip(button, "Writes the document to disk.");
                int shown = 0;
                toolTip.ToolTipShown += (sender, e) => shown++;
                // The real pointer rests on the button (mono raises no MouseEnter for a warp of
                // it): a tip under the pointer would take it off the button, hide, and show again
                // at each delay.
                Cursor.Position = button.PointToScreen(new Point(75, 20));
                // The TabBarTests helper raises OnMouseEnter directly, which starts the hover
                // delay without a real mouse move.
                TabBarTests.Raise(button, "OnMouseEnter", EventArgs.Empty);
                Wait(1000);
                Assert.True(toolTip.IsShowing);
                // Exactly one ToolTipShown over the whole second shows the tip did not hide and
                // show again.
                Assert.Equal(1, shown);
                Assert.False(toolTip.ToolTipWindowForm.Bounds.Contains(Cursor.Position));
                toolTip.Hide();
                form.Close();
            }
        }

        /// <summary>
        /// Loops until the deadline, pumping the message queue every 20 ms so the tooltip's timers
        /// and paints run on this thread; a plain Sleep would block them. For 1000 ms that is about
        /// 50 rounds of DoEvents.
        /// </summary>
        private static void Wait(int milliseconds)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void CancelledTooltipDoesNotShow()
        {
            // The button is never put on a shown form; the only check is that a handler setting
            // Cancel leaves IsShowing false after Show.
            using (var button = new Button())
            using (var toolTip = new SfToolTip())
            {
                toolTip.SetToolTip(button, "Save");
                toolTip.ToolTipShowing += (sender, e) => e.Cancel = true;
                toolTip.Show(button);
                Assert.False(toolTip.IsShowing);
            }
        }
    }
}

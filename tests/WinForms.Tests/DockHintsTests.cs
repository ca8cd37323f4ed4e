/*
 * Drives the docking manager's drag feedback and the tabbed MDI manager through real windows. Each
 * drag test docks two controls on a form, shows it, pumps messages, then presses, moves and
 * releases the pointer over the dock hosts while counting the visible hint forms, and finally
 * checks where the dragged control ended up: tabbed, floating or docked. The slot tests compare,
 * pixel by pixel, the pictures each Office 2016 drag control returns for its cross, tab and
 * inner-arrow slots with the images loaded by name from that style's path. HintForms and
 * AssertSlots are the checks the tests share.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using WinFormsExample;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The dock hints of a dragged docking window (the Office 2016 looks) and the tabbed MDI
    /// manager.
    /// </summary>
    [Collection("Windows")]
    public class DockHintsTests
    {
        [Fact]
        public void AWindowDroppedOnTheTabHintJoinsTheWindowUnderIt()
        {
            // A Manual start position makes Location take effect, so the form sits at a fixed
            // place on the screen and points derived from it are stable.
            using (var form = new Form { ClientSize = new Size(600, 400), StartPosition = FormStartPosition.Manual, Location = new Point(20, 20) })
            {
                var solution = new ListBox { Name = "Solution" };
                var output = new TextBox { Name = "Output", Multiline = true };
                // The visual style picks the look of the drag hints; HostControl ties the manager
                // to this form.
                var docking = new DockingManager { HostControl = form, VisualStyle = VisualStyle.Office2016Black };
                // Solution is docked first, on the left and 200 px wide; Output then docks along
                // the bottom and is 100 px high.
                docking.DockControl(solution, form, DockingStyle.Left, 200);
                docking.DockControl(output, form, DockingStyle.Bottom, 100);
                form.Show();
                // Pumping messages after Show lets the form and its dock hosts lay out before
                // their screen positions are read below.
                Application.DoEvents();
                // The dock host is the control each docked window sits in; the drag starts from a
                // point on it.
                DockHost solutionHost = (DockHost)docking.GetController(solution).HostControl;
                DockHost outputHost = (DockHost)docking.GetController(output).HostControl;
                int starts = 0;
                // Counts the start-of-feedback events; the whole move sequence below must raise
                // exactly one.
                docking.DragFeedbackStart += (s, e) => starts++;

                // The display's pointer pressed on Output's caption and moved in steps over Solution.
                UserInput.MoveTo(outputHost.PointToScreen(new Point(30, 10)), 1);
                // Button 1 goes down at the caption point, and the pointer then moves in four
                // steps to the centre of Solution's client area.
                UserInput.Button(1, true);
                UserInput.MoveTo(Mouse.Centre(solutionHost.RectangleToScreen(solutionHost.ClientRectangle)), 4);
                // The four edge hints and the cross over Solution.
                Assert.Equal(5, HintForms().Count);
                // Feedback starts once per drag, even though the pointer passed through several
                // positions.
                Assert.Equal(1, starts);
                // Releasing at the centre, where the cross's tab hint lies, drops Output there.
                UserInput.Button(1, false);

                // Every hint form is hidden again once the drop ends.
                Assert.Empty(HintForms());
                Assert.False(docking.IsFloating(output));
                Assert.Equal(DockingStyle.Tabbed, docking.GetDockStyle(output));
                // Three parents up from each docked control is the DockTabControl; both controls
                // sharing that one control means they are tabs of a single group.
                Assert.IsType<DockTabControl>(solution.Parent.Parent.Parent);
                Assert.Same(solution.Parent.Parent.Parent, output.Parent.Parent.Parent);
                // The manager is disposed inside the using block, before the form it is hosted on.
                docking.Dispose();
            }
        }

        [Fact]
        public void APreviewHandlerTakesHintsAwayAndADropOffTheHintsFloats()
        {
            using (var form = new Form { ClientSize = new Size(600, 400), StartPosition = FormStartPosition.Manual, Location = new Point(20, 20) })
            {
                var solution = new ListBox { Name = "Solution" };
                var output = new TextBox { Name = "Output", Multiline = true };
                var docking = new DockingManager { HostControl = form, VisualStyle = VisualStyle.Office2016Colorful };
                docking.DockControl(solution, form, DockingStyle.Left, 200);
                docking.DockControl(output, form, DockingStyle.Bottom, 100);
                var asked = new List<bool>();
                // The handler runs once for each set of hints: first for the outer edge hints,
                // then for the cross over Solution. None removes the edge hints; Left leaves the
                // cross with only its left arrow.
                docking.PreviewDockHints += (s, e) =>
                {
                    asked.Add(e.IsOuterDockHints);
                    e.DockAbility = e.IsOuterDockHints ? DockAbility.None : DockAbility.Left;
                };
                form.Show();
                Application.DoEvents();
                DockHost solutionHost = (DockHost)docking.GetController(solution).HostControl;
                DockHost outputHost = (DockHost)docking.GetController(output).HostControl;

                // No edge hints; the cross over Solution offers its left side only, so a drop
                // on its tab hint lands off the hints: the window floats.
                UserInput.MoveTo(outputHost.PointToScreen(new Point(30, 10)), 1);
                UserInput.Button(1, true);
                UserInput.MoveTo(Mouse.Centre(solutionHost.RectangleToScreen(solutionHost.ClientRectangle)), 4);
                // The asked order confirms the outer hints are offered first and the inner cross
                // second.
                Assert.Equal(new[] { true, false }, asked);
                // With the edge hints refused, only the cross is shown.
                Assert.Single(HintForms());
                UserInput.Button(1, false);

                Assert.Empty(HintForms());
                // Output was dropped where no hint was offered, so it floats, and Solution keeps
                // its left dock.
                Assert.True(docking.IsFloating(output));
                Assert.Equal(DockingStyle.Left, docking.GetDockStyle(solution));
                docking.Dispose();
            }
        }

        [Fact]
        public void PropertiesDraggedInStepsDocksOnTheLeftHintAndFloatsUnderThePointerOffTheHints()
        {
            using (var form = new Form { ClientSize = new Size(720, 460), StartPosition = FormStartPosition.Manual, Location = new Point(200, 150) })
            {
                var properties = new ListBox { Name = "Properties" };
                var output = new TextBox { Name = "Output", Multiline = true };
                var docking = new DockingManager { HostControl = form, VisualStyle = VisualStyle.Office2016Colorful };
                docking.DockControl(properties, form, DockingStyle.Right, 190);
                docking.DockControl(output, form, DockingStyle.Bottom, 110);
                form.Show();
                Application.DoEvents();
                DockHost host = (DockHost)docking.GetController(properties).HostControl;
                // Each drag picks the host up at (54, 10) in its client coordinates, moves in
                // eight steps to the target and releases there.
                Action<Point> dragTo = to =>
                {
                    UserInput.MoveTo(host.PointToScreen(new Point(54, 10)), 1);
                    UserInput.Button(1, true);
                    UserInput.MoveTo(to, 8);
                    UserInput.Button(1, false);
                };

                // Released left of and below its place, off the hints: it floats with the caption
                // point it was picked up by under the pointer.
                Point released = host.PointToScreen(new Point(54 - 300, 10 + 200));
                // The release point is 300 px left of and 200 px below the pick-up point, away
                // from every hint.
                dragTo(released);
                Assert.Empty(HintForms());
                Assert.True(docking.IsFloating(properties));
                // The floating form's corner is the release point minus the (54, 10) pick-up
                // offset; a release at (400, 500) puts it at (346, 490).
                Assert.Equal(new Point(released.X - 54, released.Y - 10), docking.GetController(properties).FloatingForm.Location);

                // Docked right again, then released on the edge hint at the form's left: it docks left.
                docking.DockControl(properties, form, DockingStyle.Right, 190);
                // The re-dock must lay out before screen points are computed from the form again.
                Application.DoEvents();
                Rectangle client = form.RectangleToScreen(form.ClientRectangle);
                // The target is 25 px inside the client's left edge at half its height; for a 460
                // px high client that is 230 px down.
                dragTo(new Point(client.Left + 25, client.Top + client.Height / 2));
                Assert.Empty(HintForms());
                Assert.False(docking.IsFloating(properties));
                Assert.Equal(DockingStyle.Left, docking.GetDockStyle(properties));
                docking.Dispose();
            }
        }

        [Fact]
        public void TheTabbedMdiManagerGivesEachChildATabThatFollowsIt()
        {
            using (var form = new Form { IsMdiContainer = true, ClientSize = new Size(500, 300) })
            using (var manager = new TabbedMDIManager())
            {
                form.Show();
                // The manager attaches to the container after it is shown; the children shown
                // afterwards each get a tab.
                manager.AttachToMdiContainer(form);
                var first = new Form { Text = "One", MdiParent = form };
                var second = new Form { Text = "Two", MdiParent = form };
                first.Show();
                second.Show();
                Application.DoEvents();
                // Both children land in one tab group, so exactly one host is expected.
                TabHost tabs = manager.TabGroupHosts.Single();
                Assert.Equal(new[] { "One", "Two" }, tabs.TabPages.Cast<TabPageAdv>().Select(p => p.Text));
                // The child shown last owns the selected tab.
                Assert.Equal(1, tabs.SelectedIndex);

                // Selecting a tab activates its child, and activating a child selects its tab
                // again.
                tabs.SelectedIndex = 0;
                Application.DoEvents();
                Assert.Same(first, form.ActiveMdiChild);
                second.Activate();
                Application.DoEvents();
                Assert.Equal(1, tabs.SelectedIndex);

                second.Text = "Two (changed)";
                // The new caption reaches the tab without pumping messages.
                Assert.Equal("Two (changed)", tabs.TabPages[1].Text);
                // Closing the child removes its tab and leaves only the first.
                second.Close();
                Application.DoEvents();
                Assert.Equal(new[] { "One" }, tabs.TabPages.Cast<TabPageAdv>().Select(p => p.Text));
            }
        }

        [Fact]
        public void TheColorfulSlotNumbersNameTheCrossTabAndInnerArrowsLoaded()
        {
            using (var hints = new Office2016ColorfulDragControl())
            {
                // Slot i is paired with name i: the inner-target slot with the inner-target image,
                // the four inactive inner-arrow slots with the inner-arrow images, and the
                // inactive-tab slot with the tab image.
                AssertSlots(hints, Office2016ColorfulDragControlConsts.DEF_IMAGES_PATH,
                    new[] { Office2016ColorfulDragControlConsts.DEF_INNER_TARGET, Office2016ColorfulDragControlConsts.DEF_LEFT_INNER_INACTIVE_TARGET,
                        Office2016ColorfulDragControlConsts.DEF_TOP_INNER_INACTIVE_TARGET, Office2016ColorfulDragControlConsts.DEF_RIGHT_INNER_INACTIVE_TARGET,
                        Office2016ColorfulDragControlConsts.DEF_BOTTOM_INNER_INACTIVE_TARGET, Office2016ColorfulDragControlConsts.DEF_INACTIVE_TAB },
                    Office2016ColorfulDragControlConsts.DEF_INNER_TARGET_IMAGE_NAME, Office2016ColorfulDragControlConsts.DEF_LEFT_INNER_TARGET_IMAGE_NAME,
                    Office2016ColorfulDragControlConsts.DEF_TOP_INNER_TARGET_IMAGE_NAME, Office2016ColorfulDragControlConsts.DEF_RIGHT_INNER_TARGET_IMAGE_NAME,
                    Office2016ColorfulDragControlConsts.DEF_BOTTOM_INNER_TARGET_IMAGE_NAME, Office2016ColorfulDragControlConsts.DEF_TAB_INNER_TARGET_IMAGE_NAME);
            }
        }

        [Fact]
        public void TheDarkGrayAndBlackSlotNumbersNameTheCrossTabAndInnerArrowsLoaded()
        {
            // Dark gray and black are checked the same way, each against its own constants and
            // image path.
            using (var hints = new Office2016DarkGrayDragControl())
            {
                AssertSlots(hints, Office2016DarkGrayDragControlConsts.DEF_IMAGES_PATH,
                    new[] { Office2016DarkGrayDragControlConsts.DEF_INNER_TARGET, Office2016DarkGrayDragControlConsts.DEF_LEFT_INNER_INACTIVE_TARGET,
                        Office2016DarkGrayDragControlConsts.DEF_TOP_INNER_INACTIVE_TARGET, Office2016DarkGrayDragControlConsts.DEF_RIGHT_INNER_INACTIVE_TARGET,
                        Office2016DarkGrayDragControlConsts.DEF_BOTTOM_INNER_INACTIVE_TARGET, Office2016DarkGrayDragControlConsts.DEF_INACTIVE_TAB },
                    Office2016DarkGrayDragControlConsts.DEF_INNER_TARGET_IMAGE_NAME, Office2016DarkGrayDragControlConsts.DEF_LEFT_INNER_TARGET_IMAGE_NAME,
                    Office2016DarkGrayDragControlConsts.DEF_TOP_INNER_TARGET_IMAGE_NAME, Office2016DarkGrayDragControlConsts.DEF_RIGHT_INNER_TARGET_IMAGE_NAME,
                    Office2016DarkGrayDragControlConsts.DEF_BOTTOM_INNER_TARGET_IMAGE_NAME, Office2016DarkGrayDragControlConsts.DEF_TAB_INNER_TARGET_IMAGE_NAME);
            }
            using (var hints = new Office2016BlackDragControl())
            {
                AssertSlots(hints, Office2016BlackDragControlConsts.DEF_IMAGES_PATH,
                    new[] { Office2016BlackDragControlConsts.DEF_INNER_TARGET, Office2016BlackDragControlConsts.DEF_LEFT_INNER_INACTIVE_TARGET,
                        Office2016BlackDragControlConsts.DEF_TOP_INNER_INACTIVE_TARGET, Office2016BlackDragControlConsts.DEF_RIGHT_INNER_INACTIVE_TARGET,
                        Office2016BlackDragControlConsts.DEF_BOTTOM_INNER_INACTIVE_TARGET, Office2016BlackDragControlConsts.DEF_INACTIVE_TAB },
                    Office2016BlackDragControlConsts.DEF_INNER_TARGET_IMAGE_NAME, Office2016BlackDragControlConsts.DEF_LEFT_INNER_TARGET_IMAGE_NAME,
                    Office2016BlackDragControlConsts.DEF_TOP_INNER_TARGET_IMAGE_NAME, Office2016BlackDragControlConsts.DEF_RIGHT_INNER_TARGET_IMAGE_NAME,
                    Office2016BlackDragControlConsts.DEF_BOTTOM_INNER_TARGET_IMAGE_NAME, Office2016BlackDragControlConsts.DEF_TAB_INNER_TARGET_IMAGE_NAME);
            }
        }

        /// <summary>Each slot given holds the picture of the image name given with it.</summary>
        private static void AssertSlots(DragControl hints, string path, int[] slots, params string[] names)
        {
            // Each slot is paired with the name at the same index, so names needs at least as many
            // entries as slots.
            for (int i = 0; i < slots.Length; i++)
            {
                var expected = (Bitmap)ImageLoader.Load(path + names[i]);
                Bitmap actual = hints.GetImage(slots[i]);
                // Sizes are compared first, so the pixel loop never reads outside the actual
                // bitmap.
                Assert.True(expected.Size == actual.Size, names[i] + " in slot " + slots[i]);
                for (int x = 0; x < expected.Width; x++)
                {
                    for (int y = 0; y < expected.Height; y++)
                    {
                        // ToArgb compares colour values only; Color equality would also weigh
                        // whether a colour is named.
                        Assert.True(expected.GetPixel(x, y).ToArgb() == actual.GetPixel(x, y).ToArgb(), names[i] + " in slot " + slots[i]);
                    }
                }
            }
        }

        private static List<Form> HintForms()
        {
            // Hint windows are picked out by their type name, and only visible ones count, so
            // hidden hint forms left open are ignored.
            return Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "DragTargetForm").ToList();
        }
    }
}

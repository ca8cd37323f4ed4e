/*
 * Drives the docking manager on forms that are really shown. Each test builds a form, docks
 * controls with DockControl, shows the form and pumps messages with Application.DoEvents so layout
 * runs. It then reaches the hosts the manager made through GetController(control).HostControl and
 * checks their bounds, parents and states after mouse input, direct calls or window messages.
 * Every test disposes the manager itself inside the form's using block, so the manager goes before
 * the form. Membership of the Windows collection keeps these tests from running in parallel with
 * the others in it, since they share the screen, the cursor and the message loop.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using WinFormsExample;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The docking manager: windows dock at the edges, float by a drag of their caption, dock
    /// again and close; then the rules of visibility, nesting, floating forms and docking taken
    /// away.
    /// </summary>
    [Collection("Windows")]
    public class DockingTests
    {
        [Fact]
        public void DockingManagerDocksFloatsAndClosesAPanel()
        {
            // A 600 by 400 client area gives the fixed numbers the bounds checks below rely on.
            using (var form = new Form { ClientSize = new Size(600, 400) })
            {
                var content = new TextBox { Multiline = true, Dock = DockStyle.Fill };
                form.Controls.Add(content);
                var solution = new ListBox { Name = "Solution" };
                var output = new TextBox { Name = "Output", Multiline = true };
                var docking = new DockingManager { HostControl = form };
                // Docking is switched on for both controls before they are docked.
                docking.SetEnableDocking(solution, true);
                docking.SetEnableDocking(output, true);
                docking.DockControl(solution, form, DockingStyle.Left, 150);
                docking.DockControl(output, form, DockingStyle.Bottom, 100);
                form.Show();
                Application.DoEvents();

                // The manager wraps each docked control in a host; the host, not the control,
                // carries the dock bounds and the caption buttons.
                DockHost solutionHost = (DockHost)docking.GetController(solution).HostControl;
                DockHost outputHost = (DockHost)docking.GetController(output).HostControl;
                Assert.Equal(new Point(0, 0), solutionHost.Location);
                Assert.Equal(150, solutionHost.Width);
                // The bottom window spans the whole width: 400 high minus 100 gives a top of 300,
                // at x 0 and 600 wide.
                Assert.Equal(new Rectangle(0, 300, 600, 100), outputHost.Bounds);
                Assert.True(solutionHost.Bottom <= outputHost.Top);
                // The left window stops above the bottom one, and the filled content sits in what
                // is left between them.
                Assert.True(content.Left >= solutionHost.Right && content.Bottom <= outputHost.Top);

                // The caption is pressed at (30, 10) and dragged 100 right and 80 up to (130,
                // -70), out of the form, which tears the window off into a floating form.
                Mouse.Drag(outputHost, new Point(30, 10), new Point(30 + 100, 10 - 80));
                Assert.True(docking.IsFloating(output));
                FloatingForm floating = docking.GetController(output).FloatingForm;
                Assert.Same(floating, output.FindForm());
                Assert.True(floating.Visible);
                // Floating takes the host out of the main form's controls.
                Assert.False(form.Controls.Contains(outputHost));

                docking.DockControl(output, form, DockingStyle.Bottom, 100);
                Assert.False(docking.IsFloating(output));
                Assert.Same(form, output.FindForm());
                // Docking again hides the floating form; the test asserts only that it is hidden,
                // not that it is disposed.
                Assert.False(floating.Visible);

                // A nullable flag tells "no event" (null) from an event that reported false;
                // Assert.False fails on null, so the check below also proves the event fired.
                bool? shown = null;
                docking.DockVisibilityChanged += (s, e) => shown = e.Visible;
                // A click on the centre of the host's close button hides the window, as
                // SetDockVisibility(false) would.
                Mouse.Click(solutionHost, Mouse.Centre(solutionHost.CloseButtonBounds));
                Assert.False(docking.GetDockVisibility(solution));
                Assert.False(solutionHost.Visible);
                Assert.False(shown);
                Application.DoEvents();
                // Once layout has run, the content fills the space the hidden left window gave up.
                Assert.Equal(0, content.Left);
                docking.Dispose();
            }
        }

        [Fact]
        public void ADraggedOutWindowFollowsTheMouseUntilTheButtonIsReleased()
        {
            // A manual start position puts the form at a known place on the screen, away from the
            // screen's edge, so the drag has room.
            using (var form = new Form { ClientSize = new Size(600, 400), StartPosition = FormStartPosition.Manual, Location = new Point(20, 20) })
            {
                var output = new TextBox { Name = "Output", Multiline = true };
                var docking = new DockingManager { HostControl = form };
                docking.DockControl(output, form, DockingStyle.Bottom, 100);
                form.Show();
                Application.DoEvents();
                DockHost host = (DockHost)docking.GetController(output).HostControl;
                // Input is given in screen coordinates, so the caption point is turned into one.
                Point pressed = host.PointToScreen(new Point(30, 10));

                // The display's pointer pressed on the caption and moved in steps: past the drag
                // size the window floats, then its form keeps its place to the pointer at each step.
                UserInput.MoveTo(pressed, 1);
                UserInput.Button(1, true);
                UserInput.MoveTo(new Point(pressed.X + 14, pressed.Y - 7), 1);
                Assert.True(docking.IsFloating(output));
                FloatingForm floating = docking.GetController(output).FloatingForm;
                // Offset is the pointer's distance from the floating form's corner when the drag
                // starts; it must stay the same for the rest of the drag.
                Size offset = new Size(Cursor.Position.X - floating.Left, Cursor.Position.Y - floating.Top);
                // Step i moves the pointer by (14i, -7i) from the press point; at i = 8 that is
                // 112 right and 56 up.
                for (int i = 2; i <= 8; i++)
                {
                    UserInput.MoveTo(new Point(pressed.X + 14 * i, pressed.Y - 7 * i), 1);
                    // Point minus Size: the form's corner is the pointer position less the fixed
                    // offset.
                    Assert.Equal(Cursor.Position - offset, floating.Location);
                }

                // Released, it stays where the button came up.
                UserInput.Button(1, false);
                // The position at release is kept because the move below, made with the button up,
                // must not move the form.
                Point released = Cursor.Position;
                UserInput.MoveTo(new Point(pressed.X + 200, pressed.Y), 4);
                Assert.Equal(released - offset, floating.Location);
                Assert.True(docking.IsFloating(output));
                docking.Dispose();
            }
        }

        [Fact]
        public void ACancelledHideKeepsTheWindowAndAHiddenOneShowsWhereItWas()
        {
            using (var form = new Form())
            {
                var panel = new Panel { Name = "Panel" };
                var docking = new DockingManager { HostControl = form };
                docking.DockControl(panel, form, DockingStyle.Right, 120);
                form.Show();
                DockHost host = (DockHost)docking.GetController(panel).HostControl;

                // A handler that cancels every visibility change, kept in a variable so it can be
                // taken off again.
                DockVisibilityChangingEventHandler cancel = (s, e) => e.Cancel = true;
                docking.DockVisibilityChanging += cancel;
                docking.SetDockVisibility(panel, false);
                Assert.True(docking.GetDockVisibility(panel));
                Assert.True(host.Visible);
                // Without removing the handler, the hide and show below would be cancelled as
                // well.
                docking.DockVisibilityChanging -= cancel;

                docking.SetDockVisibility(panel, false);
                docking.SetDockVisibility(panel, true);
                Assert.True(host.Visible);
                // After a hide and a show, the host comes back on the same edge with the same 120
                // width.
                Assert.Equal(DockStyle.Right, host.Dock);
                Assert.Equal(120, host.Width);

                docking.FloatControl(panel, new Rectangle(50, 50, 200, 150));
                FloatingForm floating = docking.GetController(panel).FloatingForm;
                // Closing the floating form only hides it: the form is not disposed, and the
                // window counts as hidden.
                floating.Close();
                Assert.False(floating.IsDisposed);
                Assert.False(floating.Visible);
                Assert.False(docking.GetDockVisibility(panel));
                docking.SetDockVisibility(panel, true);
                // Showing the window again reuses the same floating form.
                Assert.True(floating.Visible);
                docking.Dispose();
            }
        }

        [Fact]
        public void DoubleClickOnTheFloatingCaptionDocksTheWindowWhereItWas()
        {
            using (var form = new Form())
            {
                var panel = new Panel { Name = "Panel" };
                var docking = new DockingManager { HostControl = form };
                docking.DockControl(panel, form, DockingStyle.Top, 80);
                form.Show();
                docking.FloatControl(panel, new Rectangle(50, 50, 200, 150));
                FloatingForm floating = docking.GetController(panel).FloatingForm;
                // WndProc is protected on Form, so reflection reaches it; the message then goes
                // straight to the floating form's own window procedure.
                var wndProc = typeof(Form).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
                // Reading floating.Handle makes sure the window handle exists before the message
                // is built.
                wndProc.Invoke(floating, new object[] { Message.Create(floating.Handle, 0x00A3, (IntPtr)2, IntPtr.Zero) });
                Assert.False(docking.IsFloating(panel));
                Assert.Equal(DockingStyle.Top, docking.GetDockStyle(panel));
                // The window docks back on the top edge with the 80 height it had before it
                // floated.
                Assert.Equal(80, docking.GetController(panel).HostControl.Height);
                docking.Dispose();
            }
        }

        [Fact]
        public void AWindowDocksInsideAnotherAndTakingDockingAwayGivesTheControlBack()
        {
            using (var form = new Form())
            {
                var outer = new Panel { Name = "Outer" };
                var inner = new Panel { Name = "Inner" };
                // The inner panel starts as a plain child of the form; that parent is checked
                // again below, once docking is taken away.
                form.Controls.Add(inner);
                var docking = new DockingManager { HostControl = form };
                docking.DockControl(outer, form, DockingStyle.Left, 200);
                // Docking into another docked control, not the form, nests the two hosts.
                docking.DockControl(inner, outer, DockingStyle.Bottom, 90);
                Control outerHost = docking.GetController(outer).HostControl;
                Control innerHost = docking.GetController(inner).HostControl;
                // Nesting puts both hosts under one SizingPanel, the inner one on its bottom edge
                // at the 90 height given.
                Assert.IsType<SizingPanel>(innerHost.Parent);
                Assert.Same(outerHost.Parent, innerHost.Parent);
                Assert.Equal(DockStyle.Bottom, innerHost.Dock);
                Assert.Equal(90, innerHost.Height);
                Assert.Equal(DockingStyle.Left, docking.GetDockStyle(outer));
                Assert.Equal(DockingStyle.Bottom, docking.GetDockStyle(inner));

                docking.SetEnableDocking(inner, false);
                Assert.False(docking.GetEnableDocking(inner));
                // With docking switched off, the control leaves its host and goes back to the
                // form.
                Assert.Same(form, inner.Parent);
                // The group gives way: the other window takes its place at the left of the form.
                Assert.Same(form, outerHost.Parent);
                Assert.Equal(DockStyle.Left, outerHost.Dock);
                Assert.Equal(200, outerHost.Width);
                // Visibility can no longer be set for a control that has docking turned off; the
                // call throws ArgumentException.
                Assert.Throws<ArgumentException>(() => docking.SetDockVisibility(inner, false));
                // CanExtend answers false for the manager's host form and true for an ordinary
                // control such as the inner panel.
                Assert.False(docking.CanExtend(form));
                Assert.True(docking.CanExtend(inner));
                docking.Dispose();
            }
        }

        [Fact]
        public void AWindowDockedAsATabJoinsATabGroupThatGivesWayToTheLastWindow()
        {
            using (var form = new Form { ClientSize = new Size(600, 400) })
            {
                var solution = new ListBox { Name = "Solution" };
                var classes = new ListBox { Name = "Classes" };
                var docking = new DockingManager { HostControl = form };
                docking.DockControl(solution, form, DockingStyle.Left, 160);
                // The size argument is 0 because a tabbed window takes the size of the group it
                // joins; the group keeps the 160 width.
                docking.DockControl(classes, solution, DockingStyle.Tabbed, 0);
                docking.SetDockLabel(solution, "Solution");
                docking.SetDockLabel(classes, "Classes");
                form.Show();
                Application.DoEvents();

                Control solutionHost = docking.GetController(solution).HostControl;
                Control classesHost = docking.GetController(classes).HostControl;
                // Each host sits on a tab page, and the page sits on the DockTabControl, hence
                // Parent.Parent.
                var tabs = Assert.IsType<DockTabControl>(solutionHost.Parent.Parent);
                Assert.Same(tabs, classesHost.Parent.Parent);
                Assert.Same(form, tabs.Parent);
                Assert.Equal(DockStyle.Left, tabs.Dock);
                Assert.Equal(160, tabs.Width);
                Assert.Equal(DockingStyle.Tabbed, docking.GetDockStyle(classes));
                Assert.Equal(new[] { "Solution", "Classes" }, new[] { tabs.TabPages[0].Text, tabs.TabPages[1].Text });
                // The window docked last is on the selected tab.
                Assert.Same(classesHost.Parent, tabs.SelectedTab);

                Mouse.Click(tabs, Mouse.Centre(tabs.GetTabRect(0)));
                Assert.Same(solutionHost.Parent, tabs.SelectedTab);
                Assert.True(solutionHost.Visible);
                // Choosing the first tab hides the page of the other one.
                Assert.False(classesHost.Parent.Visible);

                // A hidden window's tab goes, and the other tab is shown.
                docking.SetDockVisibility(solution, false);
                // A hidden window's tab page stays in the collection but is marked not visible.
                Assert.False(tabs.TabPages[0].TabVisible);
                Assert.Same(classesHost.Parent, tabs.SelectedTab);
                docking.SetDockVisibility(solution, true);

                // Floating one window leaves the other alone: it takes the group's place.
                docking.FloatControl(classes, new Rectangle(100, 100, 200, 200));
                // With one window left, the tab control is disposed and that window's host goes
                // back to the form's left edge at 160.
                Assert.True(tabs.IsDisposed);
                Assert.Same(form, solutionHost.Parent);
                Assert.Equal(DockStyle.Left, solutionHost.Dock);
                Assert.Equal(160, solutionHost.Width);

                // Docked back, it joins the window it was tabbed with again.
                docking.GetController(classes).FloatingForm.Close();
                docking.SetDockVisibility(classes, true);
                WndProc(docking.GetController(classes).FloatingForm, 0x00A3);
                Assert.Equal(DockingStyle.Tabbed, docking.GetDockStyle(classes));
                // Both hosts again share one tab control, a new one compared through the hosts'
                // current parents.
                Assert.Same(solutionHost.Parent.Parent, classesHost.Parent.Parent);
                docking.Dispose();
            }
        }

        [Fact]
        public void ThePinButtonHidesAWindowBehindATabOfItsEdgeThatSlidesItOut()
        {
            using (var form = new Form { ClientSize = new Size(600, 400) })
            {
                var content = new TextBox { Multiline = true, Dock = DockStyle.Fill };
                form.Controls.Add(content);
                var output = new TextBox { Name = "Output", Multiline = true };
                var docking = new DockingManager { HostControl = form };
                docking.DockControl(output, form, DockingStyle.Bottom, 120);
                docking.SetDockLabel(output, "Output");
                form.Show();
                Application.DoEvents();
                var host = (DockHost)docking.GetController(output).HostControl;

                // Pressing the pin button puts the window in auto-hide mode: the host is hidden
                // and a tab strip takes its edge.
                Mouse.Click(host, Mouse.Centre(host.AutoHideButtonBounds));
                Assert.True(docking.GetController(output).AutoHideMode);
                Assert.False(host.Visible);
                // There is only one strip, docked to the bottom edge where the window was, and its
                // tab shows the dock label.
                AHTabControl strip = form.Controls.OfType<AHTabControl>().Single();
                Assert.Equal(DockStyle.Bottom, strip.Dock);
                Assert.Equal("Output", strip.TabPages[0].Text);
                Application.DoEvents();
                // Once layout has run, the content ends where the strip begins.
                Assert.Equal(strip.Top, content.Bottom);

                // A click on the tab slides the window out above the strip, over the content.
                Mouse.Click(strip, Mouse.Centre(strip.GetTabRect(0)));
                Assert.Same(docking.GetController(output), strip.ShownController);
                Assert.True(host.Visible);
                // The window slides out directly above the strip, 120 high and the full 600 wide,
                // so its top is strip.Top minus 120.
                Assert.Equal(new Rectangle(0, strip.Top - 120, 600, 120), host.Bounds);
                // Child index 0 is the top of the z-order, so the window is drawn over the
                // content.
                Assert.Equal(0, form.Controls.GetChildIndex(host));

                // The pin docks it again where it was.
                Mouse.Click(host, Mouse.Centre(host.AutoHideButtonBounds));
                Assert.False(docking.GetController(output).AutoHideMode);
                // Pinning again removes the strip and docks the host back on the bottom edge at
                // 120.
                Assert.False(form.Controls.Contains(strip));
                Assert.Equal(DockStyle.Bottom, host.Dock);
                Assert.Equal(120, host.Height);
                Assert.True(host.Visible);
                docking.Dispose();
            }
        }

        [Fact]
        public void SplitterWidthAndTabHeightsReachTheWindowsAndAWrongWidthIsRefused()
        {
            using (var form = new Form { ClientSize = new Size(600, 400) })
            {
                var left = new Panel { Name = "Left" };
                var other = new Panel { Name = "Other" };
                var docking = new DockingManager { HostControl = form };
                docking.DockControl(left, form, DockingStyle.Left, 150);
                docking.DockControl(other, left, DockingStyle.Tabbed, 0);
                form.Show();
                // Docking a second window as a tab makes a tab group; the group is the tab control
                // two parents up from the host.
                Control group = docking.GetController(left).HostControl.Parent.Parent;
                Splitter splitter = form.Controls.OfType<Splitter>().Single();
                // The splitter starts out 4 wide.
                Assert.Equal(4, splitter.Width);

                docking.SplitterWidth = 9;
                Assert.Equal(9, splitter.Width);
                // A width of 31 is refused with SplitterWidthException and the width stays 9.
                Assert.Throws<SplitterWidthException>(() => docking.SplitterWidth = 31);
                Assert.Equal(9, docking.SplitterWidth);

                docking.DockTabHeight = 30;
                // The tab height reaches the group's ItemSize as (0, 30).
                Assert.Equal(new Size(0, 30), ((DockTabControl)group).ItemSize);
                docking.AutoHideTabHeight = 28;
                // The left window is pinned through its host's auto-hide button, so a strip
                // appears on the left edge.
                Mouse.Click(docking.GetController(left).HostControl, Mouse.Centre(((DockHost)docking.GetController(left).HostControl).AutoHideButtonBounds));
                AHTabControl strip = form.Controls.OfType<AHTabControl>().Single();
                // On a side edge the strip's width is the auto-hide tab height of 28.
                Assert.Equal(28, strip.Width);
                docking.Dispose();
            }
        }

        [Fact]
        public void TheOffice2016LookPaintsCaptionsAndTabsInItsColours()
        {
            using (var form = new Form { ClientSize = new Size(600, 400) })
            {
                var solution = new ListBox { Name = "Solution" };
                var classes = new ListBox { Name = "Classes" };
                var docking = new DockingManager { HostControl = form };
                docking.DockControl(solution, form, DockingStyle.Left, 160);
                docking.DockControl(classes, solution, DockingStyle.Tabbed, 0);
                form.Show();
                var tabs = (DockTabControl)docking.GetController(solution).HostControl.Parent.Parent;
                // The tab renderer type changes with the visual style; it starts out as
                // TabRenderer2D.
                Assert.Equal(typeof(TabRenderer2D), tabs.TabStyle);

                docking.VisualStyle = VisualStyle.Office2016White;
                Assert.Equal(typeof(TabRendererOffice2016White), tabs.TabStyle);
                var host = (DockHost)docking.GetController(classes).HostControl;
                using (var bitmap = new Bitmap(host.Width, host.Height))
                {
                    // The host is drawn into a bitmap of its own size so that a caption pixel can
                    // be read.
                    host.DrawToBitmap(bitmap, new Rectangle(Point.Empty, host.Size));
                    // An inactive caption of the Office 2016 White look.
                    Assert.Equal(ColorTranslator.FromHtml("#e1e1e1").ToArgb(), bitmap.GetPixel(host.Width / 3, 5).ToArgb());
                }
                docking.Dispose();
            }
        }

        [Fact]
        public void InDocumentModeWindowsDockedAsTabsOfTheFormBecomeItsDocuments()
        {
            using (var form = new Form { ClientSize = new Size(600, 400) })
            {
                var docking = new DockingManager { HostControl = form };
                Assert.Equal(DockBehavior.VS2008, docking.DockBehavior);
                docking.EnableDocumentMode = true;
                // Turning on document mode also switches the dock behaviour from VS2008 to VS2010.
                Assert.Equal(DockBehavior.VS2010, docking.DockBehavior);
                var first = new TextBox { Name = "First" };
                var second = new TextBox { Name = "Second" };
                docking.DockControl(first, form, DockingStyle.Tabbed, 0);
                // A single window docked as a tab of the form gets no document tab control yet and
                // fills the form on its own.
                Assert.Null(docking.DocumentContainer.DocumentTabControl);
                Assert.Equal(DockStyle.Fill, docking.GetController(first).HostControl.Dock);

                docking.DockControl(second, form, DockingStyle.Tabbed, 0);
                // The second tabbed window makes the document tab control, with both windows on
                // its pages, filling the form.
                DockTabControl documents = docking.DocumentContainer.DocumentTabControl;
                Assert.Equal(2, documents.TabPages.Count);
                Assert.Equal(DockStyle.Fill, documents.Dock);
                Assert.True(documents.UserMoveTabs);
                docking.AllowTabsMoving = false;
                // AllowTabsMoving on the manager reaches UserMoveTabs on the document tabs.
                Assert.False(documents.UserMoveTabs);
                docking.Dispose();
            }
        }

        /// <summary>
        /// Sends a message with wParam 2 straight to a form's protected WndProc; control must be a
        /// Form, or the reflective Invoke throws TargetException.
        /// </summary>
        private static void WndProc(Control control, int message)
        {
            var wndProc = typeof(Form).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            wndProc.Invoke(control, new object[] { Message.Create(control.Handle, message, (IntPtr)2, IntPtr.Zero) });
        }

        [Fact]
        public void TheAccessibleObjectsOfADockedWindowItsSplitterAndItsFloatingFormLeadUpToTheirContainers()
        {
            using (var form = new Form { ClientSize = new Size(600, 400) })
            {
                var output = new TextBox { Name = "Output", Multiline = true };
                var docking = new DockingManager { HostControl = form };
                docking.DockControl(output, form, DockingStyle.Bottom, 100);
                form.Show();
                Application.DoEvents();

                DockHost host = (DockHost)docking.GetController(output).HostControl;
                // The splitter is the first DragSplitter found among the form's controls.
                DragSplitter splitter = JobTests.Find<DragSplitter>(form).First();
                // The accessible parent of both host and splitter is the accessible object of the
                // control that contains them.
                Assert.Same(host.Parent.AccessibilityObject, host.AccessibilityObject.Parent);
                Assert.Same(splitter.Parent.AccessibilityObject, splitter.AccessibilityObject.Parent);

                docking.FloatControl(output, new Rectangle(100, 100, 200, 150));
                FloatingForm floating = docking.GetController(output).FloatingForm;
                // A floating form must not report itself as its own accessible parent.
                Assert.NotSame(floating.AccessibilityObject, floating.AccessibilityObject.Parent);
                docking.Dispose();
            }
        }

        [Fact]
        public void TheDesignerSavesACustomTabForeColourAndAResetTakesItAway()
        {
            // No host or form is needed, since only the component's properties are read.
            using (var docking = new DockingManager())
            {
                // The property is reached through TypeDescriptor, the way a designer reads it when
                // it decides what to save.
                PropertyDescriptor property = TypeDescriptor.GetProperties(docking)["DockTabForeColor"];
                Assert.False(property.ShouldSerializeValue(docking));
                property.SetValue(docking, Color.Red);
                Assert.True(property.ShouldSerializeValue(docking));
                property.ResetValue(docking);
                // A reset sets Color.Empty, and the designer then no longer saves the property.
                Assert.Equal(Color.Empty, docking.DockTabForeColor);
                Assert.False(property.ShouldSerializeValue(docking));
            }
        }
    }
}

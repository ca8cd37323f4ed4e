/*
 * Tests a ToolStripEx group's launcher through its accessibility object. Bounds gives the
 * launcher's screen rectangle, and mouse messages sent over the middle of that rectangle and then
 * away from it turn LauncherSelected on and off. DoDefaultAction raises LauncherClick. Once
 * ShowLauncher is false, the launcher no longer lights, its state is Invisible and its bounds are
 * empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.Accessibility;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// A ribbon group's launcher: lit only while the mouse is over a shown launcher, and its
    /// accessible object clicks it, or reports it hidden when the group shows none.
    /// </summary>
    [Collection("Windows")]
    public class RibbonGroupLauncherTests
    {
        [Fact]
        public void TheLauncherLightsUnderTheMouseAndItsAccessibleObjectClicksItOrReportsItHidden()
        {
            using (var form = new Form())
            {
                var group = new ToolStripEx { Text = "Font", Size = new Size(120, 96) };
                int launched = 0;
                group.LauncherClick += (s, e) => launched++;
                form.Controls.Add(group);
                form.Show();
                var accessible = new ToolStripExLauncherAccessibility(group);
                // Bounds is in screen coordinates, so it is mapped into the group's client area
                // before the mouse messages are sent to it.
                Rectangle launcher = group.RectangleToClient(accessible.Bounds);
                Assert.True(group.ClientRectangle.Contains(launcher));
                Assert.Equal(AccessibleStates.None, accessible.State);

                Mouse.Send(group, 0x200, Mouse.Centre(launcher), 0);
                Assert.True(group.LauncherSelected);
                Mouse.Send(group, 0x200, new Point(4, 4), 0);
                Assert.False(group.LauncherSelected);

                // The default action raises LauncherClick without any mouse click.
                accessible.DoDefaultAction();
                Assert.Equal(1, launched);

                group.ShowLauncher = false;
                Mouse.Send(group, 0x200, Mouse.Centre(launcher), 0);
                Assert.False(group.LauncherSelected);
                Assert.Equal(AccessibleStates.Invisible, accessible.State);
                Assert.True(accessible.Bounds.IsEmpty);
            }
        }
    }
}

/*
 * Checks that an AutoLabel given a LabeledControl places itself from the box's bounds and its Gap,
 * moves when the box moves, changes its layout when Position changes, and copies the box's
 * visibility and enabled state.
 */
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The auto label keeps its place beside its control.
    /// </summary>
    [Collection("Windows")]
    public class AutoLabelTests
    {
        [Fact]
        public void TheLabelFollowsItsControl()
        {
            using (var form = new Form())
            {
                var box = new TextBox { Location = new Point(120, 40), Width = 100 };
                var label = new AutoLabel { Text = "Name", Gap = 5 };
                form.Controls.Add(box);
                form.Controls.Add(label);
                label.LabeledControl = box;
                form.Show();

                // On the left, the label's right edge sits Gap pixels before the box, and the
                // label is centred vertically on the box.
                Assert.Equal(box.Left - 5, label.Right);
                Assert.Equal(box.Top + (box.Height - label.Height) / 2, label.Top);

                box.Location = new Point(150, 90);
                // The box's new left of 150 minus the Gap of 5 gives 145, and the label follows
                // without being set again.
                Assert.Equal(145, label.Right);

                label.Position = AutoLabelPosition.Top;
                Assert.Equal(box.Left, label.Left);
                Assert.Equal(box.Top - 5, label.Bottom);

                box.Visible = false;
                Assert.False(label.Visible);
                box.Visible = true;
                box.Enabled = false;
                Assert.True(label.Visible);
                Assert.False(label.Enabled);
            }
        }
    }
}

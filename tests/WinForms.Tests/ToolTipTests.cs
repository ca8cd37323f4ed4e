using System.Collections.Generic;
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
                ToolTipInfo showing = null, shown = null;
                var drawn = new List<string>();
                toolTip.ToolTipShowing += (sender, e) => showing = e.ToolTipInfo;
                toolTip.ToolTipShown += (sender, e) => shown = e.ToolTipInfo;
                toolTip.DrawToolTipItem += (sender, e) => drawn.Add(e.ToolTipItem.Text);

                toolTip.Show(button);
                Form window = toolTip.ToolTipWindowForm;
                Assert.NotNull(window);
                window.Refresh();

                Assert.Same(info, showing);
                Assert.Same(info, shown);
                Assert.Equal(new[] { "Save", "Writes the document to disk." }, drawn);
                Assert.True(window.Width <= info.MaxWidth);
                Assert.Equal("Save", toolTip.GetToolTip(button));

                toolTip.Hide();
                Assert.False(toolTip.IsShowing);
                form.Close();
            }
        }

        [Fact]
        public void CancelledTooltipDoesNotShow()
        {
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

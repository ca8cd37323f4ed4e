/*
 * Drives a ProgressBarAdv over the range 100 to 300. Each step adds Step to the value, the painted
 * fill covers the share of the 200-pixel width that the value stands for, and lowering Maximum
 * below the value pulls the value down.
 */
using System.Drawing;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The progress bar fills the part of its width its value stands for.
    /// </summary>
    [Collection("Windows")]
    public class ProgressBarAdvTests
    {
        [Fact]
        public void ProgressBarShowsItsProgress()
        {
            using (var bar = new ProgressBarAdv { Size = new Size(200, 20), Minimum = 100, Maximum = 300, ProgressStyle = ProgressBarStyles.Office2016Colorful, TextVisible = false })
            using (var bitmap = new Bitmap(200, 20))
            {
                // 150 plus one step of 50 is 200, half of the 100 to 300 range, so the fill should
                // end near x = 100, with pixels 97 and 103 on either side of that edge.
                bar.Value = 150;
                bar.Step = 50;
                bar.PerformStep();
                Assert.Equal(200, bar.Value);

                bar.DrawToBitmap(bitmap, new Rectangle(0, 0, 200, 20));
                Color fill = ColorTranslator.FromHtml("#0173c7");
                Assert.Equal(fill.ToArgb(), bitmap.GetPixel(50, 10).ToArgb());
                Assert.Equal(fill.ToArgb(), bitmap.GetPixel(97, 10).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(103, 10).ToArgb());

                // Three more steps would pass 300, but the value stops at Maximum.
                bar.PerformStep();
                bar.PerformStep();
                bar.PerformStep();
                Assert.Equal(300, bar.Value);
                bar.Maximum = 250;
                Assert.Equal(250, bar.Value);
            }
        }
    }
}

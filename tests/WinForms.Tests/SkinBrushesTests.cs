/*
 * Raises ThemeChanged and checks the skin brush collection that is rebuilt from it. With no custom
 * images, only the plain brushes exist, and the inner form border is a solid brush of the system
 * ActiveBorder colour. Adding a scrollbar arrow image produces an extra texture brush for that
 * arrow. CustomImages and CustomBrushes are static and shared by every test, so the finally block
 * empties the images and rebuilds the brushes.
 */
using System.Drawing;
using Syncfusion.Windows.Forms.Themes;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// A theme change rebuilds the skin's brushes: one for each image the skin has, and the form
    /// border colours always.
    /// </summary>
    [Collection("Windows")]
    public class SkinBrushesTests
    {
        [Fact]
        public void AThemeChangeRebuildsTheBrushesFromTheSkinsImages()
        {
            int changes = 0;
            // Counts ThemeChanged events, so the test can check that each InvokeThemeChanged
            // raises exactly one.
            System.EventHandler changed = (sender, e) => changes++;
            SyncfusionTheme.ThemeChanged += changed;
            try
            {
                // Starting with no images makes the first rebuild produce only the brushes that
                // need no image.
                CustomImages.Images.Clear();
                SyncfusionTheme.InvokeThemeChanged();
                int plain = CustomBrushes.BrushCollection.Count;
                Assert.False(CustomBrushes.BrushCollection.ContainsKey(CustomBrushKeys.BrushArrowBackgroundNormal));
                Assert.Equal(SystemColors.ActiveBorder, ((SolidBrush)CustomBrushes.BrushCollection[CustomBrushKeys.BrushFormBorderInner]).Color);

                using (var image = new Bitmap(4, 4))
                {
                    // A 4 by 4 bitmap is enough to give the arrow background a texture.
                    CustomImages.Images[ImageKeys.ScrollbarArrowBackgroundNormal] = image;
                    SyncfusionTheme.InvokeThemeChanged();
                    Assert.True(CustomBrushes.BrushCollection.Count > plain);
                    Assert.IsType<TextureBrush>(CustomBrushes.BrushCollection[CustomBrushKeys.BrushArrowBackgroundNormal]);
                }
                // Two calls to InvokeThemeChanged, two events counted.
                Assert.Equal(2, changes);
            }
            finally
            {
                SyncfusionTheme.ThemeChanged -= changed;
                CustomImages.Images.Clear();
                // Rebuilds the brushes after the images are cleared, so later tests see the plain
                // set again.
                CustomBrushes.ReInitializeBrushes();
            }
        }
    }
}

/*
 * Checks that the UWP renderer mirrors a Forms tree map onto its native control. Render builds a
 * two-item tree with a red uniform leaf colour, creates the renderer, lays the view out at 200 by
 * 100 and returns both objects. Each test then asserts on that pair, and selection is checked in
 * both directions.
 */
using Syncfusion.ObviTro.XForms;
using Xamarin.Forms;
using Xunit;
using NativeUniColorMapping = Syncfusion.UI.Xaml.TreeMap.UniColorMapping;
using UwpPlatform = Xamarin.Forms.Platform.UWP.Platform;
using UwpRenderer = Syncfusion.ObviTro.XForms.UWP.ObviTroRenderer;

namespace Mobile.Tests
{
    /// <summary>
    /// xUnit never runs tests of one collection in parallel, so the Forms platform set up by Init
    /// is not shared mid-test with the other classes in this collection.
    /// </summary>
    [Collection("Forms platform")]
    public class UwpTreeMapRendererTests
    {
        static (ObviTro, Syncfusion.UI.Xaml.TreeMap.ObviTro) Render()
        {
            Xamarin.Forms.Platform.UWP.Forms.Init();
            var tree = new ObviTro { LeafItemColorMapping = new UniColorMapping { Color = Color.Red } };
            tree.Items.Add(new TreeMapItem { Label = "North", Weight = 3 });
            tree.Items.Add(new TreeMapItem { Label = "South", Weight = 1 });
            var renderer = (UwpRenderer)UwpPlatform.CreateRenderer(tree);
            // Layout runs after the renderer exists, so the native width of 200 checked below
            // comes from this rectangle.
            tree.Layout(new Rectangle(0, 0, 200, 100));
            return (tree, renderer.Control);
        }

        [Fact]
        public void UwpRendererPushesTheFormsItemsAndColorMappingToTheNativeTreeMap()
        {
            var (tree, native) = Render();

            Assert.Same(native, tree.NativeObject);
            Assert.Same(tree.Items, native.ItemsSource);
            Assert.Equal(Windows.UI.Color.FromArgb(255, 255, 0, 0), ((NativeUniColorMapping)native.LeafColorMapping).Color);
            Assert.Equal(200, native.Width);
            Assert.NotNull(native.LeafTemplate);
        }

        [Fact]
        public void SelectingFormsDataSelectsOnlyTheNativeLeavesThatHoldIt()
        {
            var (tree, native) = Render();

            tree.SelectedItems.Add(tree.Items[1]);
            // No native leaf holds this item because it is not in Items, so only Items[1] may
            // reach the native selection.
            tree.SelectedItems.Add(new TreeMapItem { Label = "Elsewhere" });

            Assert.Equal(new object[] { tree.Items[1] }, native.SelectedItems);
        }

        [Fact]
        public void DeselectingANativeLeafRemovesItsDataFromTheFormsSelection()
        {
            var (tree, native) = Render();
            tree.SelectedItems.Add(tree.Items[1]);

            native.SelectedItems.Remove(tree.Items[1]);

            Assert.Empty(tree.SelectedItems);
        }
    }
}

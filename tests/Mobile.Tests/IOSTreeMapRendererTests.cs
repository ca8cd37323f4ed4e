/*
 * Checks that the iOS renderer of the Forms tree map copies the Forms state onto the native
 * control it creates, and exposes that control through NativeObject. The state covers the data
 * source, the items, the leaf colour mapping and the size. One item weight is changed after the
 * renderer exists, so the test also shows that later edits to a Forms item reach the native item.
 */
using Syncfusion.ObviTro.iOS;
using Syncfusion.ObviTro.XForms;
using Xamarin.Forms;
using Xunit;
using IOSPlatform = Xamarin.Forms.Platform.iOS.Platform;
using IOSRenderer = Syncfusion.ObviTro.XForms.iOS.ObviTroRenderer;
using ObviTro = Syncfusion.ObviTro.XForms.ObviTro;

namespace Mobile.Tests
{
    [Collection("Forms platform")]
    public class IOSTreeMapRendererTests
    {
        [Fact]
        public void IOSRendererPushesTheFormsItemsAndColorMappingToTheNativeTreeMap()
        {
            Xamarin.Forms.Platform.iOS.Forms.Init();
            var data = new[] { new { Region = "North", Population = 3 } };
            var tree = new ObviTro { DataSource = data, LeafItemColorMapping = new UniColorMapping { Color = Color.Red } };
            tree.Items.Add(new TreeMapItem { Label = "North", Weight = 3 });
            tree.Items.Add(new TreeMapItem { Label = "South", Weight = 1 });

            var renderer = (IOSRenderer)IOSPlatform.CreateRenderer(tree);
            tree.Layout(new Rectangle(0, 0, 200, 100));
            // This change comes after renderer creation and layout, and the native South item must
            // report 5 rather than 1.
            tree.Items[1].Weight = 5;

            var native = renderer.Control;
            Assert.Same(native, tree.NativeObject);
            Assert.Same(data, native.DataSource);
            Assert.Equal(2, (int)native.Items.Count);
            var north = native.Items.GetItem<ObviTroItem>(0);
            var south = native.Items.GetItem<ObviTroItem>(1);
            Assert.Equal(new[] { "North", "South" }, new string[] { north.Label, south.Label });
            Assert.Equal(new[] { 3.0, 5.0 }, new double[] { north.Weight, south.Weight });
            ((SFUniColorMapping)native.LeafItemColorMapping).Color.GetRGBA(out var red, out var green, out var blue, out var alpha);
            Assert.Equal(new[] { 1.0, 0.0, 0.0 }, new double[] { red, green, blue });
            // The native frame width follows the 200-wide Forms layout.
            Assert.Equal(200, (double)native.Frame.Width);
        }
    }
}

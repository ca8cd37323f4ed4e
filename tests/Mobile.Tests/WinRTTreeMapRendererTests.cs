/*
 * Runs the same push check for the WinRT renderer. A two-item Forms tree with a red uniform leaf
 * colour is rendered and laid out at 200 by 100. The native control must then share the item
 * collection, carry the colour as opaque red and take the height of 100.
 */
using Syncfusion.ObviTro.XForms;
using Xamarin.Forms;
using Xunit;
using NativeUniColorMapping = Syncfusion.UI.Xaml.TreeMap.UniColorMapping;
using WinRTPlatform = Xamarin.Forms.Platform.WinRT.Platform;
using WinRTRenderer = Syncfusion.ObviTro.XForms.WinRT.ObviTroRenderer;

namespace Mobile.Tests
{
    [Collection("Forms platform")]
    public class WinRTTreeMapRendererTests
    {
        [Fact]
        public void WinRTRendererPushesTheFormsItemsAndColorMappingToTheNativeTreeMap()
        {
            Xamarin.Forms.Platform.WinRT.Forms.Init();
            var tree = new ObviTro { LeafItemColorMapping = new UniColorMapping { Color = Color.Red } };
            tree.Items.Add(new TreeMapItem { Label = "North", Weight = 3 });
            tree.Items.Add(new TreeMapItem { Label = "South", Weight = 1 });

            var native = ((WinRTRenderer)WinRTPlatform.CreateRenderer(tree)).Control;
            tree.Layout(new Rectangle(0, 0, 200, 100));

            Assert.Same(tree.Items, native.ItemsSource);
            // Forms Color.Red must arrive as the native Windows colour with alpha 255 and red 255.
            Assert.Equal(Windows.UI.Color.FromArgb(255, 255, 0, 0), ((NativeUniColorMapping)native.LeafColorMapping).Color);
            Assert.Equal(100, native.Height);
        }
    }
}

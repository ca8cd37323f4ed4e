/*
 * Checks that the Windows Phone renderer pushes a Forms tree map's items, red uniform leaf colour,
 * laid-out height and selection onto the native control.
 */
using Syncfusion.ObviTro.XForms;
using Xamarin.Forms;
using Xunit;
using NativeUniColorMapping = Syncfusion.UI.Xaml.TreeMap.UniColorMapping;
using WinPhonePlatform = Xamarin.Forms.Platform.WinPhone.Platform;
using WinPhoneRenderer = Syncfusion.ObviTro.XForms.WinPhone.ObviTroRenderer;

namespace MobileWinPhone.Tests
{
    /// <summary>
    /// With no Collection attribute this class is its own xUnit collection, so it may run in
    /// parallel with other classes in its assembly.
    /// </summary>
    public class WinPhoneTreeMapRendererTests
    {
        [Fact]
        public void WinPhoneRendererPushesTheFormsItemsAndColorMappingToTheNativeTreeMap()
        {
            Xamarin.Forms.Platform.WinPhone.Forms.Init();
            var tree = new ObviTro { LeafItemColorMapping = new UniColorMapping { Color = Color.Red } };
            tree.Items.Add(new TreeMapItem { Label = "North", Weight = 3 });
            tree.Items.Add(new TreeMapItem { Label = "South", Weight = 1 });

            var native = ((WinPhoneRenderer)WinPhonePlatform.CreateRenderer(tree)).Control;
            tree.Layout(new Rectangle(0, 0, 200, 100));
            // The selection is added after the renderer was created, so the native selection must
            // follow a later Forms change and not only the state present at creation.
            tree.SelectedItems.Add(tree.Items[1]);

            Assert.Same(tree.Items, native.ItemsSource);
            Assert.Equal(System.Windows.Media.Color.FromArgb(255, 255, 0, 0), ((NativeUniColorMapping)native.LeafColorMapping).Color);
            Assert.Equal(100, native.Height);
            Assert.Equal(new object[] { tree.Items[1] }, native.SelectedItems);
        }
    }
}

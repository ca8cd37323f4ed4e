/*
 * Checks the Android renderer of the Forms tree map. Each test initialises Forms with a context,
 * builds a tree map and creates its renderer with that same context. It then lays out the Forms
 * element and calls the renderer tracker's UpdateLayout, so the native control sizes itself and
 * computes its item rectangles. The first test supplies explicit items and one colour; the second
 * supplies a JSON data source grouped by a flat level.
 */
using System.Linq;
using Android.Content;
using Org.Json;
using Syncfusion.ObviTro.XForms;
using Syncfusion.ObviTro.XForms.Android;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Mobile.Tests
{
    [Collection("Forms platform")]
    public class TreeMapRendererTests
    {
        [Fact]
        public void RendererPushesTheFormsItemsAndColorsToTheNativeTreeMap()
        {
            var context = new Context();
            Forms.Init(context, null);
            var tree = new ObviTro { LeafItemColorMapping = new UniColorMapping { Color = Color.Red } };
            tree.Items.Add(new TreeMapItem { Label = "North", Weight = 3 });
            tree.Items.Add(new TreeMapItem { Label = "South", Weight = 1 });

            var renderer = (ObviTroRenderer)Platform.CreateRendererWithContext(tree, context);
            tree.Layout(new Rectangle(0, 0, 200, 100));
            // UpdateLayout follows the Forms Layout so the rectangles read below reflect the 200
            // by 100 size.
            renderer.Tracker.UpdateLayout();

            var native = renderer.Control;
            Assert.Same(native, tree.NativeObject);
            Assert.Equal(new[] { "North", "South" }, native.Items.Select(i => i.Label));
            // GetAndroidColor turns Forms red into an Android colour int, which is compared with
            // the first root item's colour.
            Assert.Equal((int)ObviTroRenderer.GetAndroidColor(Color.Red), native.RootTreeMapItems[0].Color);
            var north = native.RootTreeMapItems.Single(i => i.Label == "North");
            var south = native.RootTreeMapItems.Single(i => i.Label == "South");
            // Weights 3 and 1 mean North must cover the larger area.
            Assert.True(north.ItemWidth * north.ItemHeight > south.ItemWidth * south.ItemHeight);
        }

        [Fact]
        public void RendererHandsTheFormsDataSourceToTheNativeTreeMapWhichGroupsItByLevel()
        {
            var context = new Context();
            Forms.Init(context, null);
            var data = new JSONArray();
            data.Put(new JSONObject().Put("Continent", "Asia").Put("Country", "India").Put("Population", 1400d));
            data.Put(new JSONObject().Put("Continent", "Asia").Put("Country", "Japan").Put("Population", 125d));
            data.Put(new JSONObject().Put("Continent", "Europe").Put("Country", "France").Put("Population", 68d));
            // Leaves are sized by Population and labelled by Country, while the level below groups
            // them by Continent.
            var tree = new ObviTro { DataSource = data, WeightValuePath = "Population", LeafItemSettings = new LeafItemSettings { LabelPath = "Country" } };
            tree.Levels.Add(new TreeMapFlatLevel { GroupPath = "Continent", LabelPath = "Continent" });

            var renderer = (ObviTroRenderer)Platform.CreateRendererWithContext(tree, context);
            tree.Layout(new Rectangle(0, 0, 400, 300));
            renderer.Tracker.UpdateLayout();

            // Both lists are sorted, so the check does not depend on layout order. Leaves are
            // countries and headers are continents.
            Assert.Equal(new[] { "France", "India", "Japan" }, renderer.Control.RootTreeMapItems.Select(i => i.Label).OrderBy(l => l));
            Assert.Equal(new[] { "Asia", "Europe" }, renderer.Control.Headers.Select(h => h.Header).OrderBy(h => h));
        }
    }
}

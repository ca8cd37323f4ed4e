/*
 * Tests for a tree map control. A helper builds a map over five country rows: it groups them by
 * continent, sizes each leaf by population and colours it by growth range. The tests then lay it
 * out in a 400 by 300 rectangle and check headers, leaves, colours and sizes. Other tests cover
 * items added without levels, leaf settings read from attributes, and the licence dialog. Parallel
 * runs are turned off for the assembly, so tests that clear and read the static AlertDialog.Shown
 * list never overlap.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Com.Syncfusion.Treemap;
using Org.Json;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mobile.Tests
{
    public class TreeMapTests
    {
        /// <summary>
        /// Five rows: two in Asia, two in Europe and one in Africa. Each row has the keys the map
        /// reads: Continent to group, Region to label, Growth to colour and Population to weigh.
        /// </summary>
        static JSONArray Countries()
        {
            var data = new JSONArray();
            data.Put(new JSONObject().Put("Continent", "Asia").Put("Region", "Indonesia").Put("Growth", 3d).Put("Population", 240d));
            data.Put(new JSONObject().Put("Continent", "Asia").Put("Region", "Russia").Put("Growth", 2d).Put("Population", 150d));
            data.Put(new JSONObject().Put("Continent", "Europe").Put("Region", "Germany").Put("Growth", 1d).Put("Population", 80d));
            data.Put(new JSONObject().Put("Continent", "Europe").Put("Region", "France").Put("Growth", 1d).Put("Population", 65d));
            data.Put(new JSONObject().Put("Continent", "Africa").Put("Region", "Egypt").Put("Growth", 1d).Put("Population", 85d));
            return data;
        }

        /// <summary>
        /// Points the value paths at the row keys. One flat level adds a header per continent above
        /// the leaves.
        /// </summary>
        static ObviTro CreateTreeMap()
        {
            var treeMap = new ObviTro(new Context());
            treeMap.WeightValuePath = "Population";
            treeMap.ColorValuePath = "Growth";
            treeMap.LeafItemSettings = new LeafItemSetting { LabelPath = "Region", ShowLabels = true, Gap = 2, StrokeWidth = 1 };
            treeMap.Levels.Add(new TreeMapFlatLevel { GroupPath = "Continent", ShowHeader = true, HeaderHeight = 20 });
            // Growth 0 to 1 maps to red and 1.5 to 3 maps to gray. Egypt (growth 1) is expected
            // red and Russia (growth 2) gray.
            treeMap.LeafItemColorMapping = new RangeColorMapping
            {
                Ranges = new List<Range>
                {
                    new Range { From = 0, To = 1, Color = Android.Graphics.Color.Red },
                    new Range { From = 1.5, To = 3, Color = Android.Graphics.Color.Gray },
                }
            };
            treeMap.DataSource = Countries();
            return treeMap;
        }

        [Fact]
        public void LaidOutTreeMapGroupsTheDataByLevelAndColorsTheLeavesByRange()
        {
            var treeMap = CreateTreeMap();
            // Headers, leaf colours and leaf sizes are read only after this call gives the control
            // its bounds.
            treeMap.Layout(0, 0, 400, 300);

            // The headers are sorted before comparing, so the test does not depend on the order
            // the layout emits the groups.
            Assert.Equal(new[] { "Africa", "Asia", "Europe" }, treeMap.Headers.Select(h => h.Header).OrderBy(h => h));
            var leaves = treeMap.RootTreeMapItems;
            // RootTreeMapItems holds the five leaves, one per row, not the three continent groups.
            Assert.Equal(5, leaves.Count);
            var egypt = leaves.Single(l => l.Label == "Egypt");
            var russia = leaves.Single(l => l.Label == "Russia");
            // The colours are compared as ints, the form the item's Color holds.
            Assert.Equal((int)Android.Graphics.Color.Red, egypt.Color);
            Assert.Equal((int)Android.Graphics.Color.Gray, russia.Color);
            Assert.True(leaves.All(l => l.ItemWidth > 0 && l.ItemHeight > 0));
        }

        [Fact]
        public void DrilldownTreeMapWithItemsAndNoLevelsLaysOutItsItems()
        {
            // There is no data source and no level, so the layout has only the two items, weighted
            // 3 and 1.
            var treeMap = new ObviTro(new Context()) { EnableDrilldown = true };
            treeMap.Items.Add(new TreeMapItem { Label = "North", Weight = 3 });
            treeMap.Items.Add(new TreeMapItem { Label = "South", Weight = 1 });

            treeMap.Layout(0, 0, 400, 300);

            Assert.Equal(new[] { "North", "South" }, treeMap.RootTreeMapItems.Select(i => i.Label).OrderBy(l => l));
        }

        [Fact]
        public void TreeMapInflatedWithAttributesTakesTheLeafSettingReadFromThem()
        {
            // Built with an empty attribute set, the map is still expected to end up with Gap 5
            // and StrokeWidth 2.
            var treeMap = new ObviTro(new Context(), new LayoutAttributes());

            Assert.Equal(5, treeMap.LeafItemSettings.Gap);
            Assert.Equal(2, treeMap.LeafItemSettings.StrokeWidth);
        }

        class LayoutAttributes : Android.Util.IAttributeSet
        {
        }

        [Fact]
        public void UnlicensedTreeMapShowsTheLicenceMessage()
        {
            // Shown is static, so it is cleared first to keep dialogs left by earlier constructors
            // out of the count.
            AlertDialog.Shown.Clear();
            new ObviTro(new Context());

            Assert.NotEmpty(AlertDialog.Shown);
            // Every dialog raised by the constructor must carry the unlicensed message.
            Assert.All(AlertDialog.Shown, dialog => Assert.Equal(Syncfusion.Licensing.FusionLicenseProvider.UnlicensedMessage, dialog.Message));
        }
    }
}

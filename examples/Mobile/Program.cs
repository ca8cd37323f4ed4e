// Does the host's part for the Forms tree map and tab view on the platform named on the command line: starts the
// platform (its Forms.Init registers the renderers the parts export), renders the page's two views and lays them out
// one above the other, taps what the native views show (the tabs on ios, a tile on android), and prints what they
// hold. On android it also shows the native tree map (011), sunburst (003) and tab view (008) on the same data. The
// licence checks stay in force: the dialogs they show are printed at the end.
// Usage: Mobile.Example <android|ios|uwp|winrt> [data.json]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Views;
using AView = Android.Views.View;
using Android.Widget;
using Com.Syncfusion.Treemap;
using Org.Json;
using Syncfusion.SyvaBex.Android;
using Xamarin.Forms;
using AndroidTabItem = Syncfusion.Android.TabView.SfTabItem;
using AndroidTabView = Syncfusion.Android.TabView.SfTabView;
using FormsTabItem = Syncfusion.XForms.TabView.SfTabItem;
using FormsTabView = Syncfusion.XForms.TabView.SfTabView;
using FormsTreeMap = Syncfusion.ObviTro.XForms.ObviTro;
using NativeTreeMap = Com.Syncfusion.Treemap.ObviTro;

internal static class Program
{
    /// <summary>
    /// Every view gets a 360 by 300 area, except the sunburst, which gets a 360 by 360 square.
    /// </summary>
    const int Width = 360, Height = 300;

    private static int Main(string[] args)
    {
        // Takes one or two arguments, and the first must be one of the four platform names.
        // Anything else exits with code 2.
        if (args.Length < 1 || args.Length > 2 || !new[] { "android", "ios", "uwp", "winrt" }.Contains(args[0]))
        {
            Console.Error.WriteLine("usage: Mobile.Example <android|ios|uwp|winrt> [data.json]");
            return 2;
        }

        // Without a second argument, the data comes from population.json beside the executable. A
        // null result ends the run with exit code 1.
        var rows = Page.Read(args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "population.json"));
        if (rows == null)
        {
            return 1;
        }

        var tree = Page.CreateTreeMap(rows);
        var tabView = new FormsTabView();
        // One tab per continent, in the order continents first appear in the rows. Each tab holds
        // a label listing that continent's countries, separated by commas.
        foreach (var group in rows.GroupBy(row => row.Continent))
        {
            tabView.Items.Add(new FormsTabItem { Title = group.Key, Content = new Label { Text = string.Join(", ", group.Select(row => row.Country)) } });
        }

        switch (args[0])
        {
            case "android":
                ShowOnAndroid(tree, tabView, rows);
                break;
            case "ios":
                ShowOnIOS(tree, tabView);
                break;
            case "uwp":
                // Init comes before CreateRenderer. The cast to ObviTroRenderer throws
                // InvalidCastException if any other renderer type comes back.
                Xamarin.Forms.Platform.UWP.Forms.Init();
                var uwpTree = (Syncfusion.ObviTro.XForms.UWP.ObviTroRenderer)Xamarin.Forms.Platform.UWP.Platform.CreateRenderer(tree);
                Console.WriteLine("Forms tab view: " + Xamarin.Forms.Platform.UWP.Platform.CreateRenderer(tabView).GetType().Name + " (no UWP renderer among the parts)");
                // Laid out after the renderers exist, then the native control behind the tree map
                // is printed.
                LayOut(tree, tabView);
                Page.PrintXamlTreeMap(uwpTree.Control);
                break;
            case "winrt":
                // Same steps as UWP, with the WinRT platform types.
                Xamarin.Forms.Platform.WinRT.Forms.Init();
                var winRTTree = (Syncfusion.ObviTro.XForms.WinRT.ObviTroRenderer)Xamarin.Forms.Platform.WinRT.Platform.CreateRenderer(tree);
                Console.WriteLine("Forms tab view: " + Xamarin.Forms.Platform.WinRT.Platform.CreateRenderer(tabView).GetType().Name + " (no WinRT renderer among the parts)");
                LayOut(tree, tabView);
                Page.PrintXamlTreeMap(winRTTree.Control);
                break;
        }

        return 0;
    }

    /// <summary>The platform's layout pass: the tree map above the tab view.</summary>
    static void LayOut(FormsTreeMap tree, FormsTabView tabView)
    {
        // The tree map takes y 0 to 300 and the tab view y 300 to 600, both at full width.
        tree.Layout(new Rectangle(0, 0, Width, Height));
        tabView.Layout(new Rectangle(0, Height, Width, Height));
    }

    static void ShowOnAndroid(FormsTreeMap tree, FormsTabView tabView, List<Row> rows)
    {
        var context = new Context();
        // Init gets the same context that every renderer and native view below receives.
        Forms.Init(context, null);
        var treeRenderer = (Syncfusion.ObviTro.XForms.Android.ObviTroRenderer)Xamarin.Forms.Platform.Android.Platform.CreateRendererWithContext(tree, context);
        var tabRenderer = Xamarin.Forms.Platform.Android.Platform.CreateRendererWithContext(tabView, context);
        LayOut(tree, tabView);
        // UpdateLayout passes the bounds set by LayOut on to the native views. The tree map is
        // drawn once before its tiles' positions are read for the tap.
        treeRenderer.Tracker.UpdateLayout();
        tabRenderer.Tracker.UpdateLayout();
        treeRenderer.Draw(new Android.Graphics.Canvas());
        Console.WriteLine("Forms tab view: " + tabRenderer.GetType().Name + " (no Android renderer among the parts; 008's native one is below)");
        var tile = treeRenderer.Control.RootTreeMapItems.Last();
        // Taps the centre of the last root tile: left plus half its width, top plus half its
        // height.
        Tap(treeRenderer, tile.LeftPosition + tile.ItemWidth / 2, tile.TopPosition + tile.ItemHeight / 2);
        PrintTiles("Forms tree map", treeRenderer.Control);
        // The selection is cast to Row, so anything else in SelectedItems throws.
        Console.WriteLine("  on the Forms tree map: " + string.Join(", ", tree.SelectedItems.Cast<Row>().Select(row => row.Country)));

        var data = new JSONArray();
        foreach (var row in rows)
        {
            // The native tree map gets the same rows as a JSON array, keyed by the names used as
            // paths below.
            data.Put(new JSONObject().Put("Continent", row.Continent).Put("Country", row.Country).Put("Population", row.Population).Put("Growth", row.Growth));
        }

        var nativeTree = new NativeTreeMap(context) { DataSource = data, WeightValuePath = "Population", ColorValuePath = "Growth" };
        nativeTree.LeafItemSettings = new LeafItemSetting { LabelPath = "Country", ShowLabels = true, Gap = 2 };
        nativeTree.Levels.Add(new TreeMapFlatLevel { GroupPath = "Continent", ShowHeader = true, HeaderHeight = 20 });
        // The leaf colour mapping is converted from the Forms tree map's mapping, so both use the
        // same colours.
        nativeTree.LeafItemColorMapping = new Syncfusion.ObviTro.XForms.Android.ColorMapMapping().GetNativeColorMapping(tree.LeafItemColorMapping);
        nativeTree.Layout(0, 0, Width, Height);
        nativeTree.Draw(new Android.Graphics.Canvas());
        // This time the first root tile is tapped.
        tile = nativeTree.RootTreeMapItems.First();
        Tap(nativeTree, tile.LeftPosition + tile.ItemWidth / 2, tile.TopPosition + tile.ItemHeight / 2);
        PrintTiles("native tree map (011)", nativeTree);
        Console.WriteLine("  groups: " + string.Join(", ", nativeTree.Headers.Select(header => $"{header.Header} ({header.LeftPosition:0},{header.TopPosition:0} {header.ItemWidth:0}x{header.ItemHeight:0})")));

        var chart = new SyvaBex(context) { ValueMemberPath = "Population", ItemsSource = rows };
        chart.Levels.Add(new SunburstHierarchicalLevel { GroupMemberPath = "Continent" });
        chart.Levels.Add(new SunburstHierarchicalLevel { GroupMemberPath = "Country" });
        chart.SelectionSettings.EnableSelection = true;
        // Laid out square, so the centre is at (180, 180).
        chart.Layout(0, 0, Width, Width);
        chart.Draw(new Android.Graphics.Canvas());
        var segment = chart.Segments.Last();
        // Angles are in radians. The tap aims at the middle angle of the last segment, at a radius
        // of half the mean of its two bounds widths. For example, widths 200 and 280 give (200 +
        // 280) / 4 = 120.
        var angle = (segment.ArcStartAngle + segment.ArcEndAngle) / 2;
        var radius = (segment.CurrentBounds.Width + segment.ActualBounds.Width) / 4;
        Tap(chart, Width / 2 + radius * Math.Cos(angle), Width / 2 + radius * Math.Sin(angle));
        // Drawn again after the tap, before the segments and the selection are printed. Angles are
        // printed in degrees.
        chart.Draw(new Android.Graphics.Canvas());
        Console.WriteLine($"native sunburst (003): {chart.Segments.Count} segments, selected {chart.SelectionSettings.SelectedSegment?.Category}");
        foreach (var each in chart.Segments)
        {
            Console.WriteLine($"  ring {each.CurrentLevel} {each.Category}: {each.Value}, {each.ArcStartAngle * 180 / Math.PI:0} to {each.ArcEndAngle * 180 / Math.PI:0} degrees, #{each.SegmentColor.ToArgb():X8}");
        }

        var nativeTabs = new AndroidTabView(context);
        // The native tab view is given an empty item collection before any items are added.
        nativeTabs.Items = new Syncfusion.Android.TabView.TabItemCollection();
        foreach (var item in tabView.Items)
        {
            // Copies each Forms tab's title and label text. The cast holds because Main gave every
            // tab a Label.
            nativeTabs.Items.Add(new AndroidTabItem { Title = item.Title, Content = new TextView(context) { Text = ((Label)item.Content).Text } });
        }

        // Measured at exactly 360 by 300 and laid out, so the header views have sizes before their
        // centres are tapped.
        nativeTabs.Measure(AView.MeasureSpec.MakeMeasureSpec(Width, MeasureSpecMode.Exactly), AView.MeasureSpec.MakeMeasureSpec(Height, MeasureSpecMode.Exactly));
        nativeTabs.Layout(0, 0, Width, Height);
        for (int i = 1; i < nativeTabs.Items.Count; i++)
        {
            // Tab i's header is taken at child index i + 1. The loop starts at tab 1 and ends on
            // the last tab.
            var header = nativeTabs.HeaderContainer.GetChildAt(i + 1);
            Tap(nativeTabs, header.GetX() + header.Width / 2, header.GetY() + header.Height / 2);
        }

        Console.WriteLine($"native tab view (008): {string.Join(", ", nativeTabs.Items.Select(item => item.Title))}; tapped the tabs after the first in turn, selected {nativeTabs.SelectedIndex} ({nativeTabs.Items[nativeTabs.SelectedIndex].Title})");
        // Grouped by message, so a dialog shown several times prints once with its count.
        foreach (var dialog in Android.App.AlertDialog.Shown.GroupBy(dialog => dialog.Message))
        {
            Console.WriteLine($"dialog shown {dialog.Count()} times: {dialog.Key}");
        }
    }

    static void Tap(AView view, double x, double y)
    {
        // A tap is a Down and an Up at the same point, with the coordinates narrowed to float.
        view.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down, (float)x, (float)y));
        view.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up, (float)x, (float)y));
    }

    static void PrintTiles(string title, NativeTreeMap native)
    {
        // A selected item is either a tree map item, printed by its label, or a JSON row, printed
        // by its Country. Anything else fails the cast.
        Console.WriteLine($"{title}: {native.RootTreeMapItems.Count} tiles; tapped one, selected {string.Join(", ", native.SelectedItems.Select(item => item is TreeMapItem tile ? tile.Label : ((JSONObject)item).Get("Country")))}");
        foreach (var tile in native.RootTreeMapItems)
        {
            Console.WriteLine($"  tile {tile.Label}: {tile.LeftPosition:0},{tile.TopPosition:0} {tile.ItemWidth:0}x{tile.ItemHeight:0} #{tile.Color:X8}");
        }
    }

    static void ShowOnIOS(FormsTreeMap tree, FormsTabView tabView)
    {
        // Init, the renderers and the layout run in the same order as on the other platforms.
        Xamarin.Forms.Platform.iOS.Forms.Init();
        var treeRenderer = (Syncfusion.ObviTro.XForms.iOS.ObviTroRenderer)Xamarin.Forms.Platform.iOS.Platform.CreateRenderer(tree);
        var tabRenderer = (Syncfusion.XForms.iOS.TabView.SfTabViewRenderer)Xamarin.Forms.Platform.iOS.Platform.CreateRenderer(tabView);
        LayOut(tree, tabView);
        // LayoutIfNeeded lays the native tab view out now, before its header views are looked up
        // by tag.
        tabRenderer.LayoutIfNeeded();
        for (int i = 1; i < tabView.Items.Count; i++)
        {
            // The native tab view tags its headers 1, 2, ...: the finger lands on the next one.
            var header = tabRenderer.Control.ViewWithTag(i + 1);
            // A touch is a began call and an ended call, each with an empty touch set and a new
            // event.
            header.TouchesBegan(new Foundation.NSSet(), new UIKit.UIEvent());
            header.TouchesEnded(new Foundation.NSSet(), new UIKit.UIEvent());
        }

        // The selection is read back from the Forms tab view, so it shows whether the native taps
        // reached it.
        Console.WriteLine($"Forms tab view: {tabRenderer.GetType().Name}, {string.Join(", ", tabView.Items.Select(item => item.Title))}; tapped the tabs after the first in turn, selected {tabView.SelectedIndex} ({tabView.Items[tabView.SelectedIndex].Title})");
        var native = treeRenderer.Control;
        Console.WriteLine($"native tree map: {native.Frame.Width} x {native.Frame.Height} (a stand-in: it lays out no tiles)");
        // The native collections are indexed by nuint, so the loops count with nuint and convert
        // to int for Enumerable.Range.
        for (nuint i = 0; i < native.Items.Count; i++)
        {
            var item = native.Items.GetItem<Syncfusion.ObviTro.iOS.ObviTroItem>(i);
            var children = Enumerable.Range(0, (int)item.ChildItems.Count).Select(j => item.ChildItems.GetItem<Syncfusion.ObviTro.iOS.ObviTroItem>((nuint)j));
            // Each root item prints its label and weight, then each child with its weight and
            // colour weight.
            Console.WriteLine($"  item {item.Label} ({item.Weight}): " + string.Join(", ", children.Select(child => $"{child.Label} {child.Weight} ({child.ColorWeight}%)")));
        }

        // Colour ranges print only when the native mapping is a range mapping.
        if (native.LeafItemColorMapping is Syncfusion.ObviTro.iOS.SFRangeColorMapping ranges)
        {
            for (nuint i = 0; i < ranges.Ranges.Count; i++)
            {
                var range = ranges.Ranges.GetItem<Syncfusion.ObviTro.iOS.SFRange>(i);
                range.Color.GetRGBA(out var red, out var green, out var blue, out var alpha);
                // Components run from 0 to 1 and are scaled by 255 and truncated, so 0.5 gives
                // 127, printed as 7F.
                Console.WriteLine($"  colour {range.From} to {range.To}: #{(int)(red * 255):X2}{(int)(green * 255):X2}{(int)(blue * 255):X2} ({range.LegendLabel})");
            }
        }
    }
}

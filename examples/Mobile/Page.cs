// The Forms page the example shows, as an app builds it: the tree map has an item a row of the data file, weighted
// by population and coloured by growth. Also built into the WinPhone example (WinPhone/), whose native tree map has
// the UWP one's type names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Syncfusion.ObviTro.XForms;
using Xamarin.Forms;
using FormsRange = Syncfusion.ObviTro.XForms.Range;
using XamlTreeMap = Syncfusion.UI.Xaml.TreeMap.ObviTro;

internal record Row(string Continent, string Country, double Population, double Growth);

internal static class Page
{
    /// <summary>The data file's rows; null, once what is wrong is told, for a file that can't be read, isn't the data's JSON, holds no row, or holds a row (told by its number from 1) that isn't an object with a Continent, a Country and a Population above 0.</summary>
    internal static List<Row> Read(string path)
    {
        try
        {
            var rows = JsonSerializer.Deserialize<List<Row>>(File.ReadAllText(path));
            var bad = rows?.FindIndex(row => row?.Continent == null || row.Country == null || !(row.Population > 0));
            if (rows?.Count > 0 && bad < 0)
            {
                return rows;
            }

            Console.Error.WriteLine(path + (bad >= 0 ? $": row {bad + 1} (counting from 1) is not an object with a Continent, a Country and a Population above 0" : ": holds no rows"));
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is JsonException)
        {
            Console.Error.WriteLine(path + (e is JsonException ? ": not a list of rows (" : ": cannot be read (") + e.Message + ")");
        }

        return null;
    }

    internal static ObviTro CreateTreeMap(IEnumerable<Row> rows)
    {
        var colors = new RangeColorMapping();
        colors.Ranges.Add(new FormsRange { From = -10, To = 1, Color = Color.SteelBlue, LegendLabel = "up to 1%" });
        colors.Ranges.Add(new FormsRange { From = 1, To = 10, Color = Color.OrangeRed, LegendLabel = "above 1%" });
        var tree = new ObviTro { LeafItemColorMapping = colors };
        tree.Levels.Add(new TreeMapHierarchicalLevel { ShowHeader = true, HeaderHeight = 20 });
        foreach (var continent in rows.GroupBy(row => row.Continent))
        {
            var item = new TreeMapItem { Label = continent.Key, Header = continent.Key, Weight = continent.Sum(row => row.Population) };
            foreach (var row in continent)
            {
                item.ChildItems.Add(new TreeMapItem { Label = row.Country, Weight = row.Population, ColorWeight = row.Growth, Data = row });
            }

            tree.Items.Add(item);
        }

        return tree;
    }

    /// <summary>The native XAML tree map is a stand-in that lays out nothing: prints what the renderer gave it.</summary>
    internal static void PrintXamlTreeMap(XamlTreeMap native)
    {
        Console.WriteLine($"native tree map: {native.Width} x {native.Height} (a stand-in: it lays out no tiles)");
        foreach (var item in native.LeafNodes.Select(leaf => (TreeMapItem)leaf.Data))
        {
            Console.WriteLine($"  item {item.Label} ({item.Weight}): " + string.Join(", ", item.ChildItems.Select(child => $"{child.Label} {child.Weight} ({child.ColorWeight}%)")));
        }

        foreach (var brush in ((Syncfusion.UI.Xaml.TreeMap.RangeBrushColorMapping)native.LeafColorMapping).Brushes)
        {
            Console.WriteLine($"  colour {brush.From} to {brush.To}: #{brush.Color.R:X2}{brush.Color.G:X2}{brush.Color.B:X2} ({brush.LegendLabel})");
        }
    }
}

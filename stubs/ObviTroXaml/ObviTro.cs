// Stand-in for the native XAML tree map ((root).UI.Xaml.TreeMap): not in the parts. It keeps the items source,
// levels, colour mapping, legend, templates and settings the Forms renderers give it; each item of its source is
// a leaf node; selected data is kept in SelectedItems. It lays out and draws nothing. Also built as the Windows
// Phone tree map (stubs/ObviTroWinPhone, with WINPHONE defined): the same types on the System.Windows stand-in.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
#if WINPHONE
using System.Windows;
using System.Windows.Media;
#else
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
#endif

namespace Syncfusion.UI.Xaml.TreeMap
{
    public enum TreeMapSelectionModes
    {
        None,
        Single
    }

    /// <summary>The item layouts; the UWP renderer uses the older names, which stand for the same layouts.</summary>
    public enum TreeMapLayoutMode
    {
        Squarified,
        SliceAndDiceHorizontal,
        SliceAndDiceVertical,
        SliceAndDiceAuto,
        Columned = SliceAndDiceHorizontal,
        Rowed = SliceAndDiceVertical,
        SliceAndDice = SliceAndDiceAuto
    }

    public enum TreeMapLegendPosition
    {
        Left,
        Right,
        Top,
        Bottom
    }

    /// <summary>The tree map element.</summary>
    public class ObviTro : FrameworkElement
    {
        public object ItemsSource { get; set; }

        public string WeightValuePath { get; set; }

        public string ColorValuePath { get; set; }

        public ObservableCollection<TreeMapLevel> Levels { get; } = new ObservableCollection<TreeMapLevel>();

        public LeafItemSettings LeafItemSettings { get; set; }

        public DataTemplate LeafTemplate { get; set; }

        public ColorMapping LeafColorMapping { get; set; }

        public TreeMapLegend Legend { get; set; }

        public TreeMapLayoutMode ItemsLayoutMode { get; set; }

        public TreeMapSelectionModes SelectionModes { get; set; } = TreeMapSelectionModes.Single;

        public bool HighlightOnSelection { get; set; }

        /// <summary>The data of the selected leaf nodes.</summary>
        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();

        /// <summary>A leaf node for each item of the items source.</summary>
        public IEnumerable<TreeMapLeafNode> LeafNodes => (ItemsSource as IEnumerable)?.Cast<object>().Select(data => new TreeMapLeafNode { Data = data }) ?? Enumerable.Empty<TreeMapLeafNode>();
    }

    public class TreeMapLeafNode
    {
        public object Data { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }
    }

    public class TreeMapLevel : DependencyObject
    {
        public double HeaderHeight { get; set; }

        public bool ShowLabels { get; set; }

        public DataTemplate HeaderTemplate { get; set; }
    }

    public class TreeMapFlatLevel : TreeMapLevel
    {
        public string GroupPath { get; set; }

        public double GroupGap { get; set; }

        public Thickness GroupPadding { get; set; }

        public Thickness GroupBorderThickness { get; set; }

        public Brush GroupBackground { get; set; }

        public Brush GroupBorderBrush { get; set; }
    }

    public class TreeMapHierarchicalLevel : TreeMapLevel
    {
        public string HeaderPath { get; set; }

        public string ChildPath { get; set; }

        public double ChildGap { get; set; }

        public Thickness ChildPadding { get; set; }

        public Thickness ChildBorderThickness { get; set; }

        public Brush ChildBackground { get; set; }

        public Brush ChildBorderBrush { get; set; }
    }

    public class LeafItemSettings : DependencyObject
    {
        public bool ShowLabels { get; set; }

        public string LabelPath { get; set; }

        public Brush BorderBrush { get; set; }

        public double Gap { get; set; }

        public double BorderThickness { get; set; }
    }

    public class TreeMapLegend : FrameworkElement
    {
        public double LegendIconHeight { get; set; }

        public double LegendIconWidth { get; set; }

        public TreeMapLegendPosition LegendPosition { get; set; }
    }

    public class ColorMapping : DependencyObject
    {
    }

    public class UniColorMapping : ColorMapping
    {
        public Color Color { get; set; }
    }

    public class DesaturationColorMapping : ColorMapping
    {
        public double From { get; set; }

        public double To { get; set; }

        public double RangeMinimum { get; set; }

        public double RangeMaximum { get; set; }

        public Color Color { get; set; }
    }

    public class PaletteColorMapping : ColorMapping
    {
        public ObservableCollection<Brush> Colors { get; } = new ObservableCollection<Brush>();
    }

    public class RangeBrushColorMapping : ColorMapping
    {
        public ObservableCollection<RangeBrush> Brushes { get; } = new ObservableCollection<RangeBrush>();
    }

    public class RangeBrush : DependencyObject
    {
        public double From { get; set; }

        public double To { get; set; }

        public Color Color { get; set; }

        public string LegendLabel { get; set; }
    }
}

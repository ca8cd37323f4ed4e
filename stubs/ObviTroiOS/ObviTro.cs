// Stand-in for the native iOS tree map ((root).ObviTro.iOS): not in the parts. It keeps the items, levels,
// colour mapping, legend and settings the Forms renderer gives it; it lays out and draws nothing.
using System;
using System.Collections.ObjectModel;
using CoreGraphics;
using Foundation;
using UIKit;

namespace Syncfusion.ObviTro.iOS
{
    public enum ObviTroLayoutType
    {
        Squarified,
        Sliced,
        Strip,
        Spiral
    }

    public enum ObviTroLegendPosition
    {
        Left,
        Right,
        Top,
        Bottom
    }

    /// <summary>The tree map view.</summary>
    public class ObviTro : UIView
    {
        public ObviTroDelegate Delegate { get; set; }

        public NSString WeightValuePath { get; set; }

        public NSString ColorValuePath { get; set; }

        /// <summary>The data objects that the levels group.</summary>
        public object DataSource { get; set; }

        public NSMutableArray Items { get; set; } = new NSMutableArray();

        public ObservableCollection<ObviTroLevel> Levels { get; set; } = new ObservableCollection<ObviTroLevel>();

        public SFLeafItemSetting LeafItemSettings { get; set; }

        public SFColorMapping LeafItemColorMapping { get; set; }

        public SFLegendSetting LegendSettings { get; set; }

        public bool HightlightOnSelection { get; set; }

        public UIColor HighlightColor { get; set; }

        public nfloat HighlightBorderWidth { get; set; }

        public ObviTroLayoutType LayoutType { get; set; }

        /// <summary>Lays the items out again and redraws them; the stand-in has no screen.</summary>
        public void Refresh()
        {
        }

        void DisposeTreeMap()
        {
            Items.RemoveAllObjects();
            Levels.Clear();
            Delegate = null;
        }
    }

    /// <summary>Called back by the tree map for custom item views and selection.</summary>
    public class ObviTroDelegate : NSObject
    {
        public virtual UIView DrawTreeMapItem(ObviTro treemap, NSObject data) => null;

        public virtual void DidSelectItem(ObviTro treemap, NSObject data)
        {
        }
    }

    public class ObviTroItem : NSObject
    {
        public nfloat Weight { get; set; }

        public nfloat ColorWeight { get; set; }

        public NSMutableArray ChildItems { get; set; } = new NSMutableArray();

        public NSString Label { get; set; }

        public NSString Header { get; set; }

        /// <summary>Where the item is drawn, once laid out.</summary>
        public CGRect Frame { get; set; }
    }

    public class SFStyle : NSObject
    {
        public UIFont Font { get; set; }

        public UIColor Color { get; set; }
    }

    public class ObviTroLevel : NSObject
    {
        public nfloat HeaderHeight { get; set; }

        public bool ShowHeader { get; set; }

        public bool ShowLabels { get; set; }

        public NSString LabelPath { get; set; }

        public SFStyle HeaderStyle { get; set; }
    }

    public class ObviTroFlatLevel : ObviTroLevel
    {
        public nfloat GroupGap { get; set; }

        public NSString GroupPath { get; set; }

        public UIColor GroupBackground { get; set; }

        public UIColor GroupBorderColor { get; set; }

        public nfloat GroupBorderWidth { get; set; }

        public nfloat GroupPadding { get; set; }
    }

    public class ObviTroHierarchicalLevel : ObviTroLevel
    {
        public nfloat ChildGap { get; set; }

        public NSString ChildPath { get; set; }

        public UIColor ChildBackground { get; set; }

        public UIColor ChildBorderColor { get; set; }

        public nfloat ChildBorderWidth { get; set; }

        public nfloat ChildPadding { get; set; }
    }

    public class SFLeafItemSetting : NSObject
    {
        public bool ShowLabels { get; set; }

        public SFStyle LabelStyle { get; set; }

        public NSString LabelPath { get; set; }

        public UIColor BorderColor { get; set; }

        public nfloat Gap { get; set; }

        public nfloat BorderWidth { get; set; }
    }

    public class SFLegendSetting : NSObject
    {
        public CGSize Size { get; set; }

        public CGSize IconSize { get; set; }

        public bool ShowLegend { get; set; }

        public SFStyle LabelStyle { get; set; }

        public ObviTroLegendPosition LegendPosition { get; set; }
    }

    public class SFColorMapping : NSObject
    {
    }

    public class SFUniColorMapping : SFColorMapping
    {
        public UIColor Color { get; set; }
    }

    public class SFDesaturationColorMapping : SFColorMapping
    {
        public nfloat From { get; set; }

        public nfloat To { get; set; }

        public UIColor Color { get; set; }
    }

    public class SFPaletteColorMapping : SFColorMapping
    {
        public NSMutableArray Colors { get; set; } = new NSMutableArray();
    }

    public class SFRangeColorMapping : SFColorMapping
    {
        public NSMutableArray Ranges { get; set; } = new NSMutableArray();
    }

    public class SFRange : NSObject
    {
        public nfloat From { get; set; }

        public nfloat To { get; set; }

        public UIColor Color { get; set; }

        public NSString LegendLabel { get; set; }
    }
}

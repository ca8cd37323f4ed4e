/*
 * Translates a single changed property of the Forms tree map into the matching setting on the
 * native iOS tree map. Simple values are copied or cast, and composite settings are handed to
 * their own mapping classes. Leaf settings and the leaf color mapping reuse the two mappers
 * created in the constructor, whereas levels, items and legend settings get new mapper objects on
 * each change. Collection properties are rebuilt from scratch, and property names that match no
 * branch are ignored.
 */
using System;
using Syncfusion.ObviTro.iOS;
using CoreGraphics;
using UIKit;
using Foundation;
using System.Collections.ObjectModel;
using Xamarin.Forms.Platform.iOS;
using Xamarin.Forms;

namespace Syncfusion.ObviTro.XForms.iOS
{
    public class TreeMapMapping
    {
        #region private property declaration

        TreeMapLeafItemsMapping leafItemMapping;

        ColorMapMapping colorMapMapping;

        #endregion

        #region constructor declaration

        public TreeMapMapping()
        {
            // These are created once per mapping, so repeated leaf settings and color mapping
            // changes go through the same mapper instances.
            leafItemMapping = new TreeMapLeafItemsMapping();
            colorMapMapping = new ColorMapMapping();
        }

        #endregion

        #region PropertyChanged method
        public void OnTreeMapPropertiesChanged(string propertyName, ObviTro tree, Syncfusion.ObviTro.iOS.ObviTro nativetree)
        {

            if (propertyName == ObviTro.WeightValuePathProperty.PropertyName)
            {
                nativetree.WeightValuePath = (NSString)tree.WeightValuePath;
            }
            else if (propertyName == ObviTro.ColorValuePathProperty.PropertyName)
            {
                nativetree.ColorValuePath = (NSString)tree.ColorValuePath;
            }
            else if (propertyName == ObviTro.DataSourceProperty.PropertyName)
            {
                // The data source object is assigned directly, without conversion.
                nativetree.DataSource = tree.DataSource;
            }
            else if (propertyName == ObviTro.LeafItemSettingsProperty.PropertyName)
            {
                nativetree.LeafItemSettings = this.leafItemMapping.GetNativeLevel(tree.LeafItemSettings);
            }
            else if (propertyName == ObviTro.LeafItemColorMappingProperty.PropertyName)
            {
                nativetree.LeafItemColorMapping = this.colorMapMapping.GetNativeColorMapping(tree.LeafItemColorMapping);
            }
            else if (propertyName == ObviTro.LevelsProperty.PropertyName)
            {
                // Levels are rebuilt as a new collection. Any level that is not a TreeMapFlatLevel
                // is cast to TreeMapHierarchicalLevel, so any other level type would throw
                // InvalidCastException.
                nativetree.Levels = new ObservableCollection<ObviTroLevel>();
                foreach (var item in tree.Levels)
                {
                    if (item is TreeMapFlatLevel)
                    {
                        TreeMapFlatLevelMapping flatLevelMapping = new TreeMapFlatLevelMapping();
                        nativetree.Levels.Add(flatLevelMapping.GetNativeLevel((TreeMapFlatLevel)item));
                    }
                    else
                    {
                        TreeMapHierarchicalLevelMapping hierarchicalMapping = new TreeMapHierarchicalLevelMapping();
                        nativetree.Levels.Add(hierarchicalMapping.GetNativeLevel((TreeMapHierarchicalLevel)item));
                    }
                }
            }
            else if (propertyName == ObviTro.ItemsProperty.PropertyName)
            {
                // Items are rebuilt with a fresh mapping per item, and each mapping subscribes to
                // its own Forms item. Refresh is called once, after the whole array is filled.
                nativetree.Items = new NSMutableArray();
                foreach (var item in tree.Items)
                {
                    TreeMapItemMapping itemMapping = new TreeMapItemMapping();
                    nativetree.Items.Add(itemMapping.GetNativeTreeMapitem(item));
                }
                nativetree.Refresh();
            }
            else if (propertyName == ObviTro.LegendSettingsProperty.PropertyName)
            {
                LegendMapping legendMapping = new LegendMapping();
                nativetree.LegendSettings = legendMapping.GetNativeLegend(tree.LegendSettings);
            }
            else if (propertyName == ObviTro.HighlightOnSelectionProperty.PropertyName)
            {
                nativetree.HightlightOnSelection = tree.HighlightOnSelection;
            }
            else
            {

                if (propertyName == ObviTro.HightlightColorProperty.PropertyName)
                {
                    // The components are passed as 0–1 values and the alpha is not copied, so the
                    // highlight color is always opaque.
                    nativetree.HighlightColor = UIColor.FromRGB((float)tree.HightlightColor.R, (float)tree.HightlightColor.G, (float)tree.HightlightColor.B);
                }
                else if (propertyName == ObviTro.HightlightBorderWidthProperty.PropertyName)
                {
                    nativetree.HighlightBorderWidth = (nfloat)tree.HightlightBorderWidth;
                }
                else if(propertyName == ObviTro.LayoutTypeProperty.PropertyName)
                {
                    // The layout enums are matched by hand: SliceAndDiceHorizontal becomes Sliced,
                    // SliceAndDiceVertical becomes Strip, and SliceAndDiceAuto becomes Spiral. Any
                    // other value leaves the native layout unchanged.
                    if (tree.LayoutType == LayoutTypes.Squarified)
                        nativetree.LayoutType = ObviTroLayoutType.Squarified;
                    else if (tree.LayoutType == LayoutTypes.SliceAndDiceHorizontal)
                        nativetree.LayoutType = ObviTroLayoutType.Sliced;
                    else if (tree.LayoutType == LayoutTypes.SliceAndDiceVertical)
                        nativetree.LayoutType = ObviTroLayoutType.Strip;
                    else if(tree.LayoutType == LayoutTypes.SliceAndDiceAuto)
                        nativetree.LayoutType = ObviTroLayoutType.Spiral;

                }
            }

        }
        #endregion
    }
}

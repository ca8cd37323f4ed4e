/*
 * Keeps the Android treemap in step with the cross-platform treemap control. Property changes
 * arrive by name at OnTreeMapPropertiesChanged, which copies scalar values directly. It builds
 * native levels, items, leaf settings, color mapping, legend and tooltip settings through helper
 * mappings. Selection is synchronized by two collection handlers: additions and removals on the
 * native side are mirrored into the form SelectedItems, while a reset of the form collection
 * clears the native one. Native items are found by walking the whole item tree, and each links
 * back to its form item's data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Syncfusion.Treemap;

namespace Syncfusion.ObviTro.XForms.Android
{
    /// <summary>
    /// Defines the Treemap mapping.
    /// </summary>
    public class TreeMapMapping
    {
        /// <summary>
        /// Helper mappings shared across property changes. Only the two-argument constructor
        /// creates them, and the same leaf, color map, legend and flat level mapping instances are
        /// reused on every change.
        /// </summary>
        TreeMapLeafItemsMapping leafItemMapping;
        ColorMapMapping colorMapMapping;
        LegendMapping legendMapping;
        TreeMapFlatLevelMapping levelMapping;

        /// <summary>
        /// Native and form controls set by the two-argument constructor; the selection handlers
        /// read both.
        /// </summary>
        Com.Syncfusion.Treemap.ObviTro NativeTree;

        ObviTro formstree;

        /// <summary>
        /// Assigns no fields, so the helpers and both controls stay null on an instance built this
        /// way.
        /// </summary>
        public TreeMapMapping()
        {
        }

        /// <summary>
        /// Intializes a tree object.
        /// </summary>
        public TreeMapMapping(ObviTro formsTree, Com.Syncfusion.Treemap.ObviTro nativetree)
        {
            NativeTree = nativetree;
            formstree = formsTree;
            leafItemMapping = new TreeMapLeafItemsMapping();
            colorMapMapping = new ColorMapMapping();
            legendMapping = new LegendMapping();
            levelMapping = new TreeMapFlatLevelMapping();

            // Both selection collections are watched for the lifetime of the mapping; no code here
            // detaches these handlers.
            nativetree.SelectedItems.CollectionChanged += SelectedItems_CollectionChanged;
            formstree.SelectedItems.CollectionChanged += formsCollectionChanged;

        }

        /// <summary>
        /// Bidirectional Selected items changes is handled here.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">CollectionChanged event arguments.</param>
        internal void SelectedItems_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            //changes goes form backend to frontend.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add || e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                // Native items at every level are searched, top-level items included.
                foreach (var item in GetAllItems(NativeTree.Items))
                {
                    var nametiveTreeMapItem = item;

                    // Only the first added item is examined, and only the native item equal to it
                    // acts. The Contains checks keep the form collection free of duplicates.
                    if (e.NewItems != null && e.NewItems[0].Equals(nametiveTreeMapItem))
                    {
                        //if XForms selected items collection does not contain particular item and native selected items contain...
                        if ((!formstree.SelectedItems.Contains(nametiveTreeMapItem.formItem.Data)) && NativeTree.SelectedItems.Contains(e.NewItems[0]))
                        {
                            //Add the particular item to the xForms selected items collection.
                            formstree.SelectedItems.Add(nametiveTreeMapItem.formItem.Data);
                            // The form control is notified with the data of the newly selected
                            // item.
                            formstree.OnTreeMapItemSelected(nametiveTreeMapItem.formItem.Data);
                        }
                    }

                    // This runs for each item whose data is still selected, but the Contains
                    // check below lets only the first pass remove the data.
                    if (e.OldItems != null && formstree.SelectedItems.Count != 0 && formstree.SelectedItems.Contains(nametiveTreeMapItem.formItem.Data))
                    {
                        // Only the first removed item is considered. The cast expects it to be a
                        // TreeMapItemMapping, as items built by GetNativeTreeMapitem are.
                        var item1 = (e.OldItems[0] as TreeMapItemMapping).formItem.Data;
                        if (formstree.SelectedItems.Contains(item1))
                        {
                            //Remove the particular item to the XForms selectedItems collection.
                            formstree.SelectedItems.Remove(item1);
                            // After a removal, the form control is notified with null rather than
                            // the removed data.
                            formstree.OnTreeMapItemSelected(null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the given native items and all their descendants.
        /// </summary>
        private static IEnumerable<TreeMapItemMapping> GetAllItems(System.Collections.IEnumerable items)
        {
            // A null collection yields nothing.
            if (items == null)
                yield break;
            // Items that are not TreeMapItemMapping are skipped along with their children. The
            // walk is depth-first with each parent before its children: items A (children A1, A2)
            // and B come out as A, A1, A2, B.
            foreach (var item in items.OfType<TreeMapItemMapping>())
            {
                yield return item;
                foreach (var child in GetAllItems(item.ChildItems))
                    yield return child;
            }
        }

        /// <summary>
        /// Bidirectional Selected items changes is handling here.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">CollectionChanged event arguments.</param>
        internal void formsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            //changes goes from frontend to backend.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
            {
                //Clear the native selected Items collection.
                NativeTree.SelectedItems.Clear();
            }
        }

        /// <summary>
        /// The mapping class method for all the Treemap proeprty changes.
        /// </summary>
        /// <param name="propertyName">Get changed proeprty.</param>
        /// <param name="tree">Backend ObviTro.</param>
        /// <param name="nativetree">Frontend ObviTro.</param>
        public void OnTreeMapPropertiesChanged(string propertyName, Syncfusion.ObviTro.XForms.ObviTro tree, Com.Syncfusion.Treemap.ObviTro nativetree)
        {
            // Copies the single form property named by propertyName onto the native treemap; names
            // that match no branch are ignored.
            if (propertyName == Syncfusion.ObviTro.XForms.ObviTro.WeightValuePathProperty.PropertyName)
            {
                nativetree.WeightValuePath = tree.WeightValuePath;
            }
            else if (propertyName == Syncfusion.ObviTro.XForms.ObviTro.ColorValuePathProperty.PropertyName)
            {
                nativetree.ColorValuePath = tree.ColorValuePath;
            }
            else if (propertyName == Syncfusion.ObviTro.XForms.ObviTro.DataSourceProperty.PropertyName)
            {
                nativetree.DataSource = tree.DataSource;
            }
            else if (propertyName == Syncfusion.ObviTro.XForms.ObviTro.LeafItemSettingsProperty.PropertyName)
            {
                // The shared leaf mapping returns the same native LeafItemSetting each time,
                // refilled from the current form settings.
                nativetree.LeafItemSettings = leafItemMapping.GetNativeLevel(tree.LeafItemSettings);
            }
            else if (propertyName == Syncfusion.ObviTro.XForms.ObviTro.HighlightOnSelectionProperty.PropertyName)
            {
                
                nativetree.HighlightOnSelection = tree.HighlightOnSelection;
            }
            else if (propertyName == Syncfusion.ObviTro.XForms.ObviTro.HightlightBorderWidthProperty.PropertyName)
            {
                nativetree.HighlightStrokeWidth = tree.HightlightBorderWidth;
            }
            else if (propertyName == Syncfusion.ObviTro.XForms.ObviTro.HightlightColorProperty.PropertyName)
            {
                 nativetree.HighlightStrokeColor =(int)ObviTroRenderer.GetAndroidColor(tree.HightlightColor);
            }
            else if (propertyName == Syncfusion.ObviTro.XForms.ObviTro.LeafItemColorMappingProperty.PropertyName)
            {
                nativetree.LeafItemColorMapping = colorMapMapping.GetNativeColorMapping(tree.LeafItemColorMapping);
            }
            else if (propertyName == Syncfusion.ObviTro.XForms.ObviTro.LevelsProperty.PropertyName)
            {
                // Levels are rebuilt from scratch. Flat levels go through the shared flat level
                // mapping, hierarchical levels each get a new mapping, and levels of any other
                // type are skipped.
                nativetree.Levels.Clear();
                foreach (var level in tree.Levels)
                {
                    if (level is Syncfusion.ObviTro.XForms.TreeMapFlatLevel)
                    {
                        nativetree.Levels.Add(levelMapping.GetNativeLevel(level as Syncfusion.ObviTro.XForms.TreeMapFlatLevel));
                    }

                    else if (level is Syncfusion.ObviTro.XForms.TreeMapHierarchicalLevel)
                    {
                        TreeMapHierarchicalLevelMapping HierarchicalMapping = new TreeMapHierarchicalLevelMapping();
                        nativetree.Levels.Add (HierarchicalMapping.GetNativeLevel(level as Syncfusion.ObviTro.XForms.TreeMapHierarchicalLevel));
                    }
                }

            }
            else if (propertyName == Syncfusion.ObviTro.XForms.ObviTro.ItemsProperty.PropertyName)
            {

                // Existing native items are discarded, and every form item is mapped again with
                // its children into new TreeMapItemMapping objects. Refresh then redraws with the
                // new items.
                nativetree.Items.Clear();

                foreach (var item in tree.Items)
                {
                    TreeMapItemMapping itemsmapping = new TreeMapItemMapping();
                    nativetree.Items.Add(itemsmapping.GetNativeTreeMapitem(item));
                }
                nativetree.Refresh();
            }
            else if (propertyName == Syncfusion.ObviTro.XForms.ObviTro.LegendSettingsProperty.PropertyName)
            {
                nativetree.LegendSettings = legendMapping.GetNativeLegend(tree.LegendSettings);
            }
            else if (propertyName == Syncfusion.ObviTro.XForms.ObviTro.LayoutTypeProperty.PropertyName)
            {
                // Each supported layout is converted by casting the form enum value to the native
                // enum, which relies on the two enums sharing numeric values. A value outside
                // these four leaves the native layout unchanged.
                if (tree.LayoutType == Syncfusion.ObviTro.XForms.LayoutTypes.SliceAndDiceAuto)
                    nativetree.LayoutType = (Com.Syncfusion.Treemap.Enums.LayoutType)(Syncfusion.ObviTro.XForms.LayoutTypes.SliceAndDiceAuto);
                else if (tree.LayoutType == Syncfusion.ObviTro.XForms.LayoutTypes.SliceAndDiceVertical)
                    nativetree.LayoutType = (Com.Syncfusion.Treemap.Enums.LayoutType)(Syncfusion.ObviTro.XForms.LayoutTypes.SliceAndDiceVertical);
                else if (tree.LayoutType == Syncfusion.ObviTro.XForms.LayoutTypes.SliceAndDiceHorizontal)
                    nativetree.LayoutType = (Com.Syncfusion.Treemap.Enums.LayoutType)(Syncfusion.ObviTro.XForms.LayoutTypes.SliceAndDiceHorizontal);
                else if (tree.LayoutType == Syncfusion.ObviTro.XForms.LayoutTypes.Squarified)
                    nativetree.LayoutType = (Com.Syncfusion.Treemap.Enums.LayoutType)(Syncfusion.ObviTro.XForms.LayoutTypes.Squarified);
            }
            else if (propertyName == Syncfusion.ObviTro.XForms.ObviTro.SelectionModeProperty.PropertyName)
            {
                // Only Single and Multiple are mapped; any other form value leaves the native
                // selection mode as it was.
                if (tree.SelectionMode == Syncfusion.ObviTro.XForms.SelectionMode.Single)
                    nativetree.SelectionMode = Com.Syncfusion.Treemap.Enums.SelectionMode.Single;
                else if (tree.SelectionMode == Syncfusion.ObviTro.XForms.SelectionMode.Multiple)
                    nativetree.SelectionMode = Com.Syncfusion.Treemap.Enums.SelectionMode.Multiple;
            }
            else if (propertyName == Syncfusion.ObviTro.XForms.ObviTro.ShowTooltipProperty.PropertyName)
            {
                nativetree.ShowTooltip = tree.ShowTooltip;
            }
            else if (propertyName == Syncfusion.ObviTro.XForms.ObviTro.TooltipSettingsProperty.PropertyName)
            {
                TooltipSettingsMapping tooltipSettingsMapping = new TooltipSettingsMapping();
                // The tooltip mapping receives the form control before it builds the native
                // tooltip settings.
                tooltipSettingsMapping.ObviTro = tree;
                nativetree.TooltipSettings = tooltipSettingsMapping.GetNativeTooltipSetting(tree.TooltipSettings);
            }
            else if (propertyName == Syncfusion.ObviTro.XForms.ObviTro.EnableDrilldownProperty.PropertyName)
            {
                nativetree.EnableDrilldown = tree.EnableDrilldown;
            }
            else if (propertyName == Syncfusion.ObviTro.XForms.ObviTro.DrilldownHeaderStyleProperty.PropertyName)
            {
                var style = new StyleMapping();
                // A new StyleMapping converts the drilldown header style on each change.
                nativetree.DrilldownHeaderStyle = style.GetNativeStyle(tree.DrilldownHeaderStyle);
            }
        }
    }
}

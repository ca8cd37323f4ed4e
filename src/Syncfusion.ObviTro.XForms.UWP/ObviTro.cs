/*
 * Connects a Forms tree map to the native UWP tree map by copying each changed Forms property onto
 * the native control and keeping the two selection collections in step. The renderer supplies
 * property names to OnTreeMapPropertiesChanged, which picks a branch per name and ignores names it
 * does not handle. When a Forms ItemTemplate is set, leaves get a generated XAML template whose
 * Border child comes from ItemViewConverter. That converter uses the static
 * TemplateHelper.TemplateMapping dictionary to find, from each leaf's data object, the
 * TreeMapMapping that registered it, and asks it to build the Forms view through GetView.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Markup;
using Xamarin.Forms;
using Xamarin.Forms.Platform.UWP;
using Syncfusion.UI.Xaml.TreeMap;

namespace Syncfusion.ObviTro.XForms.UWP
{
    /// <summary>
    /// ObviTro to ObviTro UI mapping
    /// </summary>
    public class TreeMapMapping
    {
        /// <summary>
        /// Converts the Forms leaf colour mapping for the native LeafColorMapping property.
        /// </summary>
        private ColorMapMapping colorMapMapping;
        /// <summary>
        /// Converts Forms leaf item settings into the native LeafItemSettings.
        /// </summary>
        private TreeMapLeafItemsMapping leafItemMapping;
        /// <summary>
        /// The Forms tree map whose ItemTemplate GetView inflates for each leaf.
        /// </summary>
        internal ObviTro treeMap;

        /// <summary>
        /// Leaves all three fields null; only the two-argument constructor sets them and hooks up
        /// selection sync.
        /// </summary>
        public TreeMapMapping()
        {
        }

        /// <summary>
        /// Wires two handlers, one on each selection collection, so a selection made on either
        /// control is copied to the other.
        /// </summary>
        public TreeMapMapping(ObviTro formstree, Syncfusion.UI.Xaml.TreeMap.ObviTro nativetree)
        {
            colorMapMapping = new ColorMapMapping();
            leafItemMapping = new TreeMapLeafItemsMapping();
            treeMap = formstree;
            (nativetree.SelectedItems as ObservableCollection<object>).CollectionChanged += ((sender, e) =>
            {
                // Additions check every currently selected native item; removals check the items
                // carried in the event arguments.
                foreach (var selection in (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove ? e.OldItems : nativetree.SelectedItems as System.Collections.IList))
                {
                    // The Contains checks stop the two handlers from echoing each other: adding
                    // here raises the Forms handler below, which finds the item already in the
                    // native selection and skips it.
                    if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add && !formstree.SelectedItems.Contains(selection))
                    {
                        formstree.SelectedItems.Add(selection);
                    }
                    // Only items the Forms collection still holds are removed from it.
                    if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove && formstree.SelectedItems.Contains(selection))
                    {
                        formstree.SelectedItems.Remove(selection);
                    }
                }
            });
            // Forms to native: only items that are the Data of a current native leaf node can
            // enter the native selection; Reset clears it, and actions other than Add, Reset and
            // Remove change nothing.
            formstree.SelectedItems.CollectionChanged += ((sender, e) =>
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    if (e.NewItems != null && nativetree.LeafNodes != null)
                    {
                        foreach (TreeMapLeafNode item in nativetree.LeafNodes)
                        {
                            // Leaf nodes are matched by their Data, so an added item with no leaf
                            // is not copied across.
                            if (e.NewItems.Contains(item.Data) && !(nativetree.SelectedItems as ObservableCollection<object>).Contains(item.Data))
                            {
                                (nativetree.SelectedItems as ObservableCollection<object>).Add(item.Data);
                            }
                        }
                    }
                }
                else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
                {
                    (nativetree.SelectedItems as ObservableCollection<object>).Clear();
                }
                else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
                {
                    // The leaf nodes are enumerated only once they exist, as in the Add branch.
                    if (e.OldItems != null && nativetree.LeafNodes != null)
                    {
                        foreach (TreeMapLeafNode item in nativetree.LeafNodes)
                        {
                            if (e.OldItems.Contains(item.Data) && (nativetree.SelectedItems as ObservableCollection<object>).Contains(item.Data))
                            {
                                (nativetree.SelectedItems as ObservableCollection<object>).Remove(item.Data);
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Called with one property name at a time; a name with no matching branch falls through
        /// and changes nothing.
        /// </summary>
        public void OnTreeMapPropertiesChanged(string propertyName, ObviTro tree, Syncfusion.UI.Xaml.TreeMap.ObviTro nativetree)
        {
            if (propertyName == ObviTro.WeightValuePathProperty.PropertyName)
            {
                nativetree.WeightValuePath = tree.WeightValuePath;
            }
            else if (propertyName == ObviTro.HighlightOnSelectionProperty.PropertyName)
            {
                nativetree.HighlightOnSelection = tree.HighlightOnSelection;
            }
            else if (propertyName == ObviTro.SelectionModeProperty.PropertyName)
            {
                // Every Forms mode other than None becomes native Single selection.
                if(tree.SelectionMode == SelectionMode.None)
                {
                    nativetree.SelectionModes = Syncfusion.UI.Xaml.TreeMap.TreeMapSelectionModes.None;
                }
                else
                {
                    nativetree.SelectionModes = Syncfusion.UI.Xaml.TreeMap.TreeMapSelectionModes.Single;
                }
            }
            else if (propertyName == ObviTro.DataSourceProperty.PropertyName)
            {
                // A null DataSource leaves the native ItemsSource and any template registrations
                // as they were.
                if (tree.DataSource != null)
                {
                    // This mapping's entries are removed first so entries from an earlier data
                    // source do not stay bound to this mapping.
                    foreach (var key in TemplateHelper.TemplateMapping.Where(p => p.Value == this).Select(p => p.Key).ToList())
                        TemplateHelper.TemplateMapping.Remove(key);
                    nativetree.ItemsSource = tree.DataSource;
                    // Both this branch and the ItemTemplate branch register the data, so the data
                    // is registered whichever of the two properties is applied last.
                    if (tree.ItemTemplate != null)
                    {
                        foreach (object data in tree.DataSource as System.Collections.IEnumerable)
                        {
                            // Each data object is registered against this mapping so
                            // ItemViewConverter can find the Forms template for a leaf; a data
                            // object already registered, here or by another tree map, is taken over.
                            TemplateHelper.TemplateMapping[data] = this;
                        }
                    }
                }
            }
            else if (propertyName == ObviTro.ColorValuePathProperty.PropertyName)
            {
                nativetree.ColorValuePath = tree.ColorValuePath;
            }
            else if(propertyName == ObviTro.LeafItemSettingsProperty.PropertyName)
            {
                nativetree.LeafItemSettings = leafItemMapping.GetNativeLevel(tree.LeafItemSettings);
                // The generated leaf template is used only when there is no ItemTemplate;
                // otherwise the ItemTemplate branch sets LeafTemplate.
                if (tree.ItemTemplate == null)
                {
                    nativetree.LeafTemplate = GetLeafTemplate(tree.LeafItemSettings);
                }
            }
            else if (propertyName == ObviTro.ItemTemplateProperty.PropertyName)
            {
                if (tree.ItemTemplate != null)
                {
                    StringBuilder stringBuilder = new StringBuilder();
                    // The loaded template wraps each leaf in a Border whose child
                    // ItemViewConverter produces from the leaf node.
                    nativetree.LeafTemplate = XamlReader.Load(GetDataTemplate(stringBuilder)) as Windows.UI.Xaml.DataTemplate;
                    if (tree.DataSource != null)
                    {
                        foreach (object data in tree.DataSource as System.Collections.IEnumerable)
                        {
                            TemplateHelper.TemplateMapping[data] = this;
                        }
                    }
                }
            }
            else if (propertyName == ObviTro.LeafItemColorMappingProperty.PropertyName)
            {
                nativetree.LeafColorMapping = colorMapMapping.GetNativeColorMapping(tree.LeafItemColorMapping);
            }
            else if(propertyName == ObviTro.LevelsProperty.PropertyName)
            {
                // Native levels are rebuilt from scratch each time, so their order matches the
                // Forms Levels collection.
                nativetree.Levels.Clear();
                foreach(TreeMapLevel level in tree.Levels)
                {
                    // Any level that is not a flat level goes through the hierarchical mapping.
                    if(level is TreeMapFlatLevel)
                    {
                        TreeMapFlatLevelMapping mapping = new TreeMapFlatLevelMapping();
                        nativetree.Levels.Add(mapping.GetNativeLevel(level as TreeMapFlatLevel));
                    }
                    else
                    {
                        TreeMapHierarchicalLevelMapping mapping = new TreeMapHierarchicalLevelMapping();
                        nativetree.Levels.Add(mapping.GetNativeLevel(level as TreeMapHierarchicalLevel));
                    }
                }
            }
            else if(propertyName == ObviTro.ItemsProperty.PropertyName)
            {
                // An empty Items collection leaves ItemsSource unchanged, so an earlier DataSource
                // stays bound; otherwise whichever of Items or DataSource is applied last wins.
                if(tree.Items.Count > 0)
                {
                    nativetree.ItemsSource = tree.Items;
                }
            }
            else if (propertyName == ObviTro.LegendSettingsProperty.PropertyName)
            {
                // A null legend leaves the native Legend unchanged.
                if (tree.LegendSettings != null)
                {
                    LegendMapping mapping = new LegendMapping();
                    nativetree.Legend = mapping.GetNativeLegend(tree.LegendSettings);
                }
            }
            else if (propertyName == ObviTro.LayoutTypeProperty.PropertyName)
            {
                // A LayoutType with no branch below leaves the native layout mode as it was.
                if (tree.LayoutType == LayoutTypes.Squarified)
                {
                    nativetree.ItemsLayoutMode = TreeMapLayoutMode.Squarified;
                }
                else if (tree.LayoutType == LayoutTypes.SliceAndDiceHorizontal)
                {
                    // The Forms SliceAndDiceHorizontal layout maps to the native Columned mode, and
                    // SliceAndDiceVertical maps to Rowed.
                    nativetree.ItemsLayoutMode = TreeMapLayoutMode.Columned;
                }
                else if (tree.LayoutType == LayoutTypes.SliceAndDiceVertical)
                {
                    nativetree.ItemsLayoutMode = TreeMapLayoutMode.Rowed;
                }
                else if (tree.LayoutType == LayoutTypes.SliceAndDiceAuto)
                {
                    nativetree.ItemsLayoutMode = TreeMapLayoutMode.SliceAndDice;
                }
            }
        }

        /// <summary>
        /// Builds the leaf template as XAML text and parses it: a rectangle filled from
        /// MappedColor, with the configured border and, optionally, a top-left label bound to
        /// Label.
        /// </summary>
        private Windows.UI.Xaml.DataTemplate GetLeafTemplate(LeafItemSettings settings)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Forms colour channels are doubles from 0 to 1, so each is scaled to a byte; for
            // example R = 0.5 gives 127.5, which the cast truncates to 127, and A = 1.0 gives 255.
            var color = Windows.UI.Color.FromArgb((byte)(settings.BorderColor.A * 255),
                                                  (byte)(settings.BorderColor.R * 255),
                                                  (byte)(settings.BorderColor.G * 255),
                                                  (byte)(settings.BorderColor.B * 255));
            stringBuilder.Append("<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">" +
                                 "<Grid>");
            stringBuilder.Append("<Rectangle Fill=\"{Binding MappedColor}\" Opacity=\"{Binding MappedColor.Opacity}\" " +
                                "Stroke=\"");
            stringBuilder.Append(color);
            stringBuilder.Append("\" StrokeThickness=\"");
            // Invariant culture keeps the decimal point, so a width of 1.5 is written as "1.5" and
            // not "1,5", which the XAML parser would reject.
            stringBuilder.Append(System.Convert.ToString(settings.BorderWidth, CultureInfo.InvariantCulture));
            stringBuilder.Append("\" />");
            // With labels off, the template holds only the rectangle.
            if(settings.ShowLabels)
            {
                stringBuilder.Append("<TextBlock Text=\"{Binding Label}\"" +
                                     " Foreground=\"");
                var labelColor = Windows.UI.Color.FromArgb((byte)(settings.LabelStyle.Color.A * 255),
                                                  (byte)(settings.LabelStyle.Color.R * 255),
                                                  (byte)(settings.LabelStyle.Color.G * 255),
                                                  (byte)(settings.LabelStyle.Color.B * 255));
                stringBuilder.Append(labelColor.ToString());
                stringBuilder.Append("\" FontSize=\"");
                // The font size is also written with invariant culture, for the same parsing
                // reason as the border width.
                stringBuilder.Append(System.Convert.ToString(settings.LabelStyle.Font.FontSize, CultureInfo.InvariantCulture));
                stringBuilder.Append("\" HorizontalAlignment=\"Left\"" +
                    " Margin=\"10,10,0,0\" " +
                    " VerticalAlignment=\"Top\" />");
            }
            stringBuilder.Append("</Grid></DataTemplate>");
            // XamlReader throws on malformed text, so every attribute value above must stay
            // correctly quoted.
            return XamlReader.Load(stringBuilder.ToString()) as Windows.UI.Xaml.DataTemplate;
        }

        /// <summary>
        /// Clears the builder it is given, so any earlier content is discarded, then returns the
        /// converter-backed template text.
        /// </summary>
        private static string GetDataTemplate(StringBuilder stringBuilder)
        {
            stringBuilder.Clear();
            stringBuilder.Append("<DataTemplate x:Key=\"itemTemplate\" xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" ");
            stringBuilder.Append(" xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\"");
            // The local namespace lets XamlReader create ItemViewConverter from this assembly.
            stringBuilder.Append(" xmlns:local=\"using:Syncfusion.ObviTro.XForms.UWP\">");
            // A Binding with no path passes the whole data context to the converter, which expects
            // a TreeMapLeafNode.
            stringBuilder.Append("<Border><Border.Child><Binding><Binding.Converter><local:ItemViewConverter></local:ItemViewConverter></Binding.Converter></Binding></Border.Child></Border>");
            stringBuilder.Append("</DataTemplate>");
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Inflates the Forms ItemTemplate for one leaf, sizes it to the leaf, and returns its
        /// native element.
        /// </summary>
        internal FrameworkElement GetView(TreeMapLeafNode data)
        {
            FrameworkElement formUI = null;
            Xamarin.Forms.View view = treeMap.ItemTemplate.CreateContent() as Xamarin.Forms.View;
            // The view is asked for the leaf's own width and height, so each leaf's content
            // matches its tile.
            view.WidthRequest = data.Width;
            view.HeightRequest = data.Height;
            // The binding context is the leaf node itself, not its Data, so template bindings must
            // go through the node's properties.
            view.BindingContext = data;
            formUI = ObviTroRenderer.ConvertToNative(view) as FrameworkElement;
            // Measuring with infinite width and height and then laying out at the requested size
            // gives the Forms view a layout pass, since it is not hosted in a Forms page.
            Xamarin.Forms.SizeRequest request = view.GetSizeRequest(System.Double.PositiveInfinity, System.Double.PositiveInfinity);
            view.Layout(new Xamarin.Forms.Rectangle(0, 0, request.Request.Width, request.Request.Height));
            return formUI;
        }
    }

    [Windows.UI.Xaml.Data.BindableAttribute]
    public class ItemViewConverter : Windows.UI.Xaml.Data.IValueConverter
    {
        /// <summary>
        /// Finds the mapping that registered this leaf's data and asks it to build the view;
        /// unregistered data gives null, which leaves the Border empty.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, String language)
        {
            var v = value as TreeMapLeafNode;
            if (TemplateHelper.TemplateMapping.Keys.Contains(v.Data))
            {
                return TemplateHelper.TemplateMapping[v.Data].GetView(v);
            }
            return null;
        }

        /// <summary>
        /// Returns the value unchanged; the binding is only read one way.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, String language)
        {
            return value;
        }


    }

    public static class TemplateHelper
    {
        /// <summary>
        /// Keyed by data object with the default dictionary comparer; when several tree maps
        /// register the same object, the last one to register it renders it.
        /// </summary>
        public static Dictionary<object, TreeMapMapping> TemplateMapping = new Dictionary<object, TreeMapMapping>();
    }
}

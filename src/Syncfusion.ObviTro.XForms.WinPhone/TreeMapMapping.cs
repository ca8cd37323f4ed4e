/*
 * Translates the Xamarin.Forms ObviTro into settings on the native tree map control and keeps the
 * two selections in step. OnTreeMapPropertiesChanged receives one property name at a time and
 * copies only the matching value, using helper mapping classes for levels, color mappings, the
 * legend and leaf settings. When an ItemTemplate is set, leaves use a XAML template whose
 * ItemViewConverter looks up the mapping that owns each data item in the static TemplateHelper
 * dictionary. The converter then calls that mapping's GetView to render the Forms template as a
 * native element.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using Syncfusion.UI.Xaml.TreeMap;
using Xamarin.Forms.Platform.WinPhone;
using Xamarin.Forms;
using Syncfusion.ObviTro.XForms.WinPhone;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Media;
using System.Text;

namespace Syncfusion.ObviTro.XForms.WinPhone
{
    public class TreeMapMapping
    {
        ColorMapMapping colorMapMapping;

        TreeMapLeafItemsMapping leafItemMapping;

        /// <summary>
        /// Read by GetView to create views from the Forms ItemTemplate.
        /// </summary>
        internal ObviTro treeMap;

        public TreeMapMapping ()
        {
        }

        public TreeMapMapping(ObviTro formstree, Syncfusion.UI.Xaml.TreeMap.ObviTro nativetree)
        {
            treeMap = formstree;
            colorMapMapping = new ColorMapMapping();
            leafItemMapping = new TreeMapLeafItemsMapping();

            // Native to cross-platform direction: walks the whole native selection on an add, and
            // only the removed items on a remove.
            nativetree.SelectedItems.CollectionChanged += (sender, e) =>
            {
                // For actions other than Add and Remove, such as Reset, the loop still runs, but
                // neither test below matches, so the Forms selection is left as it is.
                foreach (var item in (e.Action == NotifyCollectionChangedAction.Remove ? e.OldItems : (System.Collections.IEnumerable)nativetree.SelectedItems))
                {
                    // The Contains checks stop an endless echo. An add here fires the Forms
                    // handler below, which finds the item already selected natively and adds
                    // nothing.
                    if (e.Action == NotifyCollectionChangedAction.Add && !formstree.SelectedItems.Contains(item))
                        formstree.SelectedItems.Add(item);

                    if (e.Action == NotifyCollectionChangedAction.Remove && formstree.SelectedItems.Contains(item))
                        formstree.SelectedItems.Remove(item);
                }
            };

            // Forms to native direction. Only items that are the Data of some native leaf node get
            // selected, so items with no leaf are ignored. Replace and Move actions are not
            // forwarded.
            formstree.SelectedItems.CollectionChanged += (sender, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    if (e.NewItems != null)
                    {
                        foreach (var item in nativetree.LeafNodes)
                        {
                            if (e.NewItems.Contains(item.Data) && !nativetree.SelectedItems.Contains(item.Data))
                                nativetree.SelectedItems.Add(item.Data);
                        }
                    }
                }
                else if (e.Action == NotifyCollectionChangedAction.Reset)
                {
                    // A Reset carries no old items, so the native selection is cleared outright.
                    nativetree.SelectedItems.Clear();
                }
                else if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    if (e.OldItems != null)
                    {
                        foreach (var item in nativetree.LeafNodes)
                        {
                            if (e.OldItems.Contains(item.Data) && nativetree.SelectedItems.Contains(item.Data))
                                nativetree.SelectedItems.Remove(item.Data);
                        }
                    }
                }
            };
        }

        public void OnTreeMapPropertiesChanged(string propertyName, ObviTro tree, Syncfusion.UI.Xaml.TreeMap.ObviTro nativetree)
        {
            // Each branch copies one property. An unknown name matches no branch and nothing
            // happens, which is what lets the renderer replay every public property name.
            if (propertyName == ObviTro.WeightValuePathProperty.PropertyName)
            {
                nativetree.WeightValuePath = tree.WeightValuePath;
            }
            else if (propertyName == ObviTro.HighlightOnSelectionProperty.PropertyName)
            {
                nativetree.HighlightOnSelection = tree.HighlightOnSelection;
            }
            else if (propertyName == ObviTro.DataSourceProperty.PropertyName)
            {
                // A null DataSource leaves the previous ItemsSource and template entries in place.
                if (tree.DataSource != null)
                {
                    // This mapping's entries are removed before it is refilled, so no item from an
                    // earlier data source still points at it; other tree maps keep theirs.
                    foreach (var key in TemplateHelper.TemplateMapping.Where(p => p.Value == this).Select(p => p.Key).ToList())
                        TemplateHelper.TemplateMapping.Remove(key);
                    nativetree.ItemsSource = tree.DataSource;
                    // Items are registered only when an ItemTemplate exists. The ItemTemplate
                    // branch also registers them when DataSource was set first, so either order
                    // ends with every item mapped.
                    if (tree.ItemTemplate != null)
                    {
                        foreach (var item in tree.DataSource as System.Collections.IEnumerable)
                        {
                            // The indexer replaces any existing entry, so a data item shared by
                            // two tree maps points at whichever mapping registered it last.
                            TemplateHelper.TemplateMapping[item] = this;
                        }
                    }
                }
            }
            else if (propertyName == ObviTro.ColorValuePathProperty.PropertyName)
            {
                nativetree.ColorValuePath = tree.ColorValuePath;
            }
            else if (propertyName == ObviTro.LeafItemSettingsProperty.PropertyName)
            {
                nativetree.LeafItemSettings = this.leafItemMapping.GetNativeLevel(tree.LeafItemSettings);
                // With an ItemTemplate set, its leaf template takes precedence and is not
                // overwritten by the settings-based one.
                if (tree.ItemTemplate == null)
                    nativetree.LeafTemplate = GetLeafTemplate(tree.LeafItemSettings);
            }
            else if (propertyName == ObviTro.ItemTemplateProperty.PropertyName)
            {
                // A null ItemTemplate changes nothing, so the previous leaf template stays.
                if (tree.ItemTemplate != null)
                {

                    StringBuilder stringBuilder = new StringBuilder();
                    // The loaded template does not contain the Forms template itself. Its
                    // converter fetches the view for each leaf through TemplateHelper.
                    nativetree.LeafTemplate =
                        (System.Windows.DataTemplate) XamlReader.Load(GetDataTemplate(stringBuilder));
                    if (tree.DataSource != null)
                    {
                        foreach (var item in tree.DataSource as System.Collections.IEnumerable)
                        {
                            TemplateHelper.TemplateMapping[item] = this;
                        }
                    }
                }
            }
            else if (propertyName == ObviTro.LeafItemColorMappingProperty.PropertyName)
            {
                nativetree.LeafColorMapping = colorMapMapping.GetNativeColorMapping(tree.LeafItemColorMapping);
            }
            else if (propertyName == ObviTro.LevelsProperty.PropertyName)
            {
                // Native levels are rebuilt from scratch in the same order as tree.Levels.
                nativetree.Levels.Clear();
                foreach (var item in tree.Levels)
                {
                    // Any level that is not a TreeMapFlatLevel is handed to the hierarchical
                    // mapping through an as cast.
                    if (item is TreeMapFlatLevel)
                    {
                        TreeMapFlatLevelMapping flatLevelMapping = new TreeMapFlatLevelMapping();
                        nativetree.Levels.Add(flatLevelMapping.GetNativeLevel(item as TreeMapFlatLevel));
                    }
                    else
                    {
                        TreeMapHierarchicalLevelMapping hierarchicalLevelMapping = new TreeMapHierarchicalLevelMapping();
                        nativetree.Levels.Add(hierarchicalLevelMapping.GetNativeLevel(item as TreeMapHierarchicalLevel));
                    }
                }
            }
            else if (propertyName == ObviTro.ItemsProperty.PropertyName)
            {
                // A non-empty Items collection replaces whatever ItemsSource was set, including
                // one from DataSource. An empty collection leaves it alone.
                if (tree.Items.Count > 0)
                    nativetree.ItemsSource = tree.Items;
            }
            else if (propertyName == ObviTro.LegendSettingsProperty.PropertyName)
            {
                // A null LegendSettings leaves the existing native legend unchanged.
                if (tree.LegendSettings != null)
                {
                    LegendMapping legend = new LegendMapping();
                    nativetree.Legend = legend.GetNativeLegend(tree.LegendSettings);
                }
            }
            else if (propertyName == ObviTro.LayoutTypeProperty.PropertyName)
            {
                // A value other than these four leaves ItemsLayoutMode unchanged.
                if (tree.LayoutType == LayoutTypes.Squarified)
                    nativetree.ItemsLayoutMode = UI.Xaml.TreeMap.TreeMapLayoutMode.Squarified;
                else if (tree.LayoutType == LayoutTypes.SliceAndDiceHorizontal)
                    nativetree.ItemsLayoutMode = UI.Xaml.TreeMap.TreeMapLayoutMode.SliceAndDiceHorizontal;
                else if (tree.LayoutType == LayoutTypes.SliceAndDiceVertical)
                    nativetree.ItemsLayoutMode = UI.Xaml.TreeMap.TreeMapLayoutMode.SliceAndDiceVertical;
                else if (tree.LayoutType == LayoutTypes.SliceAndDiceAuto)
                    nativetree.ItemsLayoutMode = UI.Xaml.TreeMap.TreeMapLayoutMode.SliceAndDiceAuto;
            }
        }

        /// <summary>
        /// Builds the default leaf look as XAML text, then parses it with XamlReader. The text
        /// describes a rectangle filled from the leaf's MappedColor with the configured border,
        /// plus an optional top-left label.
        /// </summary>
        private System.Windows.DataTemplate GetLeafTemplate(LeafItemSettings settings)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Forms color channels run from 0 to 1 and are scaled to bytes. For example, 0.5 * 255
            // = 127.5, which the byte cast truncates to 127.
            System.Windows.Media.Color leafBorderColor = System.Windows.Media.Color.FromArgb((byte)(settings.BorderColor.A * 255),
                                                                                             (byte)(settings.BorderColor.R * 255),
                                                                                             (byte)(settings.BorderColor.G * 255),
                                                                                             (byte)(settings.BorderColor.B * 255));
            stringBuilder.Append("<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"><Grid>");
            stringBuilder.Append("<Rectangle Fill=\"{Binding MappedColor}\" Opacity=\"{Binding MappedColor.Opacity}\" Stroke=\"");
            // A Color formats as a #AARRGGBB hex string, which XAML parses back into a brush.
            stringBuilder.Append(leafBorderColor);
            stringBuilder.Append("\" StrokeThickness=\"");
            // Invariant culture keeps the decimal point, so 1.5 is written as 1.5 and not 1,5, and
            // the XAML parses in any locale.
            stringBuilder.Append(System.Convert.ToString(settings.BorderWidth, System.Globalization.CultureInfo.InvariantCulture));
            stringBuilder.Append("\" />");
            if (settings.ShowLabels)
            {
                stringBuilder.Append("<TextBlock Text=\"{Binding Label}\" Foreground=\"");
                System.Windows.Media.Color foreground = System.Windows.Media.Color.FromArgb((byte)(settings.LabelStyle.Color.A * 255),
                                                                                             (byte)(settings.LabelStyle.Color.R * 255),
                                                                                             (byte)(settings.LabelStyle.Color.G * 255),
                                                                                             (byte)(settings.LabelStyle.Color.B * 255));
                stringBuilder.Append(foreground.ToString());
                stringBuilder.Append("\" FontSize=\"");
                stringBuilder.Append(System.Convert.ToString(settings.LabelStyle.Font.FontSize, System.Globalization.CultureInfo.InvariantCulture));
                stringBuilder.Append("\" HorizontalAlignment=\"Left\" Margin=\"10,10,0,0\"  VerticalAlignment=\"Top\" />");
            }
            stringBuilder.Append("</Grid></DataTemplate>");
            return (System.Windows.DataTemplate)XamlReader.Load(stringBuilder.ToString());
        }

        /// <summary>
        /// The builder is cleared first, so the caller's contents are discarded. The Binding has no
        /// path, so the Border's child is built from the whole leaf node through ItemViewConverter.
        /// The local prefix resolves that converter in this assembly.
        /// </summary>
        private static string GetDataTemplate(StringBuilder stringBuilder)
        {
            stringBuilder.Clear();
            stringBuilder.Append("<DataTemplate x:Key=\"itemTemplate\" xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" ");
            stringBuilder.Append(" xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\"");
            stringBuilder.Append(" xmlns:local=\"clr-namespace:Syncfusion.ObviTro.XForms.WinPhone;assembly=Syncfusion.ObviTro.XForms.WinPhone\">");
            stringBuilder.Append("<Border><Border.Child><Binding><Binding.Converter><local:ItemViewConverter></local:ItemViewConverter></Binding.Converter></Binding></Border.Child></Border>");
            stringBuilder.Append("</DataTemplate>");
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Renders the Forms ItemTemplate for one leaf. The new view is sized to the leaf's Width
        /// and Height and bound to the leaf node itself, not its Data. It is converted to a native
        /// element through ObviTroRenderer.ConvertToNative, then measured with no limits and laid
        /// out at its requested size.
        /// </summary>
        internal FrameworkElement GetView(Syncfusion.UI.Xaml.TreeMap.TreeMapLeafNode data)
        {
            FrameworkElement content = null;
            var view = treeMap.ItemTemplate.CreateContent() as View;
            view.WidthRequest = data.Width;
            view.HeightRequest = data.Height;
            view.BindingContext = data;
            content = ObviTroRenderer.ConvertToNative(view) as FrameworkElement;
            var request = view.GetSizeRequest(double.PositiveInfinity, double.PositiveInfinity);
            view.Layout(new Xamarin.Forms.Rectangle(0, 0, request.Request.Width, request.Request.Height));
            return content;
        }
    }

    public class ItemViewConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Expects the Border's data context, a TreeMapLeafNode, whose Data is the key
            // registered by TreeMapMapping.
            var item = value as TreeMapLeafNode;
            if (TemplateHelper.TemplateMapping.Keys.Contains(item.Data))
            {
                return TemplateHelper.TemplateMapping[item.Data].GetView(item); ;
            }
            // An item with no registered mapping gets no child element.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }

    public static class TemplateHelper
    {
        /// <summary>
        /// Static and shared by every tree map. Entries are removed only when their owning
        /// mapping's DataSource is set again, so until then the dictionary keeps references to both
        /// the items and the mapping.
        /// </summary>
        public static Dictionary<object, TreeMapMapping> TemplateMapping = new Dictionary<object, TreeMapMapping>();
    }
}

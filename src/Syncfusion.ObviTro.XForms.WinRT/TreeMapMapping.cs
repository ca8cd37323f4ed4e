/*
 * Bridges a Xamarin.Forms ObviTro to the native WinRT tree map. The constructor keeps the two
 * SelectedItems collections in step in both directions. OnTreeMapPropertiesChanged copies one
 * Forms property onto the native control, using helper mapping classes for settings, levels,
 * legends and colours. The renderer calls it for every property name when the control is created
 * or refreshed, and again on each change. When an ItemTemplate is set, each leaf's native template
 * passes the leaf to ItemViewConverter, which finds this instance in the static
 * TemplateHelper.TemplateMapping and calls GetView to build and lay out a Forms view for that
 * leaf.
 */
using System;
using System.Collections.Specialized;
using Syncfusion.UI.Xaml.TreeMap;
using Xamarin.Forms;
using Windows.UI.Xaml.Markup;
using Windows.UI;
using System.Text;
using System.Globalization;
using System.Linq;
namespace Syncfusion.ObviTro.XForms.WinRT
{
    /// <summary>
    /// Represents the class containing mapping methods for Native TreeMap.
    /// </summary>
    public class TreeMapMapping
    {
        /// <summary>
        /// Instance for colormapping
        /// </summary>
        private ColorMapMapping colorMapMapping;

        /// <summary>
        /// Instance for mapping LeafItemSettings
        /// </summary>
        private TreeMapLeafItemsMapping leafItemMapping;
        
        /// <summary>
        /// The instance for ObviTro
        /// </summary>
        internal ObviTro treeMap;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="TreeMapMapping" /> class.
        /// </summary>
        public TreeMapMapping()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeMapMapping" /> class.
        /// </summary>
        /// <param name="formstree">The value of form view instance</param>
        /// <param name="nativetree">The value of native view instance.</param>
        public TreeMapMapping(ObviTro formstree, Syncfusion.UI.Xaml.TreeMap.ObviTro nativetree)
        {
            // GetView reads ItemTemplate from this stored Forms tree each time a leaf view is
            // built.
            this.treeMap = formstree;
            this.colorMapMapping = new ColorMapMapping();
			this.leafItemMapping = new TreeMapLeafItemsMapping();
			
			// Native to Forms: any addition copies every natively selected item not yet in the
			// Forms collection, so the Forms side ends up holding the whole native selection.
			nativetree.SelectedItems.CollectionChanged += (sender, e) =>
			{
				foreach (var item in nativetree.SelectedItems)
				{
					if (e.Action == NotifyCollectionChangedAction.Add)
					{
						// The Contains check stops duplicates and ends the echo. The Forms handler
						// below adds to the native side only when the item is missing there, so
						// the two handlers do not keep triggering each other.
						if (!formstree.SelectedItems.Contains(item))
							formstree.SelectedItems.Add(item);
					}
					
				}

				// Only the removed items are taken out of the Forms collection; a native Reset
				// changes nothing on the Forms side.
				if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null)
				{
					foreach (var item in e.OldItems)
					{
						if (formstree.SelectedItems.Contains(item))
							formstree.SelectedItems.Remove(item);
					}
				}
			};
			
            // Forms to native: items are matched against the Data of the native leaf nodes, so a
            // Forms selection with no leaf currently showing it is not mirrored.
            formstree.SelectedItems.CollectionChanged += (sender, e) =>
			{
					if (e.Action == NotifyCollectionChangedAction.Add)
					{
						if (e.NewItems != null)
						{
							foreach (var node in nativetree.LeafNodes)
							{
								if (e.NewItems.Contains(node.Data) && !nativetree.SelectedItems.Contains(node.Data))
								{
									nativetree.SelectedItems.Add(node.Data);
								}
							}
						}
						
					}
					else if (e.Action == NotifyCollectionChangedAction.Reset)
					{
						// A Forms Clear raises Reset with no OldItems, so the whole native
						// selection is cleared instead.
						nativetree.SelectedItems.Clear();
					}
					else if (e.Action == NotifyCollectionChangedAction.Remove)
					{
						if (e.OldItems != null)
						{
							foreach (var node in nativetree.LeafNodes)
							{
								// Removal is done by leaf data, in the same way as additions, and
								// only for items the native side actually holds.
								if (e.OldItems.Contains(node.Data) && nativetree.SelectedItems.Contains(node.Data))
								{
									nativetree.SelectedItems.Remove(node.Data);
								}
							}
						}
					}
			};
        }

        /// <summary>
        /// A method get triggered when ObviTro property is changed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="tree">The value for form tree instance</param>
        /// <param name="nativetree">The value for native view instance.</param>
        public void OnTreeMapPropertiesChanged(string propertyName, ObviTro tree, Syncfusion.UI.Xaml.TreeMap.ObviTro nativetree)
        {
            // Exactly one branch runs per name; names that match no branch are ignored, which is
            // why replaying every runtime property name is harmless.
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
                // A null DataSource leaves the native ItemsSource unchanged.
                if (tree.DataSource != null)
                {
                    // The template map is static and shared, so this instance's entries are removed
                    // before this source's items are added; items from an earlier source would
                    // otherwise still resolve to this instance.
                    foreach (var key in TemplateHelper.TemplateMapping.Where(p => p.Value == this).Select(p => p.Key).ToList())
                        TemplateHelper.TemplateMapping.Remove(key);
                    nativetree.ItemsSource = tree.DataSource;

                    // Items are registered here only if ItemTemplate is already set; otherwise the
                    // ItemTemplate branch registers them. Whichever of the two properties is
                    // applied last does the registration.
                    if (tree.ItemTemplate != null)
                    {
                        // Every data item is a key mapping to this instance, which
                        // ItemViewConverter uses to find GetView; an item held twice, or already
                        // registered by another tree map, maps to this instance.
                        var list = tree.DataSource as System.Collections.IEnumerable;

                        foreach (var item in list)
                        {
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
                // The template built from the settings is used only without an ItemTemplate, so
                // replaying LeafItemSettings after ItemTemplate does not replace the
                // converter-based template.
                nativetree.LeafItemSettings = this.leafItemMapping.GetNativeLevel(tree.LeafItemSettings);
                if (tree.ItemTemplate == null)
                    nativetree.LeafTemplate = GetLeafTemplate(tree.LeafItemSettings);
            }
            else if (propertyName == ObviTro.ItemTemplateProperty.PropertyName)
            {
                if (tree.ItemTemplate != null)
                {
                    // GetDataTemplate clears the builder before writing, so a fresh or reused
                    // builder gives the same markup.
                    var stringBuilder = new StringBuilder();
                    // The border's child is bound to the whole data context, without a path,
                    // through ItemViewConverter. The converter treats that context as a
                    // TreeMapLeafNode and returns GetView's element for it.
                    nativetree.LeafTemplate = (Windows.UI.Xaml.DataTemplate)XamlReader.Load(TreeMapMapping.GetDataTemplate(stringBuilder));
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
                // Converts the Forms colour mapping into its native counterpart with the shared
                // ColorMapMapping helper.
                nativetree.LeafColorMapping = this.colorMapMapping.GetNativeColorMapping(tree.LeafItemColorMapping);
            }
            else if (propertyName == ObviTro.LevelsProperty.PropertyName)
            {
                // Levels are rebuilt from scratch, so the native list follows the current Forms
                // list in the same order. Any level that is not a TreeMapFlatLevel is cast to
                // TreeMapHierarchicalLevel.
                nativetree.Levels.Clear();
                foreach (var level in tree.Levels)
                {
                    if (level is TreeMapFlatLevel)
                    {
                        var flatMapping = new TreeMapFlatLevelMapping();
                        nativetree.Levels.Add(flatMapping.GetNativeLevel((TreeMapFlatLevel)level));
                    }
                    else
                    {
                        var hieraryMapping = new TreeMapHierarchicalLevelMapping();
                        nativetree.Levels.Add(hieraryMapping.GetNativeLevel((TreeMapHierarchicalLevel)level));
                    }
                }
            }
            else if (propertyName == ObviTro.ItemsProperty.PropertyName)
            {
                // An empty Items collection leaves ItemsSource alone, so a DataSource set earlier
                // is not replaced by nothing.
                if (tree.Items.Count > 0)
                    nativetree.ItemsSource = tree.Items;
            }
            else if(propertyName == ObviTro.LegendSettingsProperty.PropertyName)
            {
                // A null LegendSettings leaves the existing native legend in place.
                if(tree.LegendSettings !=null)
                {
                    LegendMapping legendsMapping = new LegendMapping();
                    nativetree.Legend = legendsMapping.GetNativeLegend(tree.LegendSettings);
                }
            }
            else if (propertyName == ObviTro.LayoutTypeProperty.PropertyName)
            {
                // A LayoutType outside these four values leaves ItemsLayoutMode unchanged.
                if (tree.LayoutType == LayoutTypes.Squarified)
                    nativetree.ItemsLayoutMode = Syncfusion.UI.Xaml.TreeMap.TreeMapLayoutMode.Squarified;
                else if (tree.LayoutType == LayoutTypes.SliceAndDiceHorizontal)
                    nativetree.ItemsLayoutMode = Syncfusion.UI.Xaml.TreeMap.TreeMapLayoutMode.SliceAndDiceHorizontal;
                else if (tree.LayoutType == LayoutTypes.SliceAndDiceVertical)
                    nativetree.ItemsLayoutMode = Syncfusion.UI.Xaml.TreeMap.TreeMapLayoutMode.SliceAndDiceVertical;
                else if (tree.LayoutType == LayoutTypes.SliceAndDiceAuto)
                    nativetree.ItemsLayoutMode = Syncfusion.UI.Xaml.TreeMap.TreeMapLayoutMode.SliceAndDiceAuto;
            }
        }

        /// <summary>
        /// Returns the native data template.
        /// </summary>
        /// <param name="settings">The value of leaf item settings.</param>
        /// <returns>return the native data template.</returns>
        private Windows.UI.Xaml.DataTemplate GetLeafTemplate(LeafItemSettings settings)
        {
            var stringBuilder = new StringBuilder();
            // Forms colour channels are doubles from 0 to 1 and are scaled to bytes. For example,
            // 0.5 × 255 = 127.5, which the cast truncates to 127.
            var borderColor = Windows.UI.Color.FromArgb((byte)(settings.BorderColor.A * 255), (byte)(settings.BorderColor.R * 255), (byte)(settings.BorderColor.G * 255), (byte)(settings.BorderColor.B * 255));
            stringBuilder.Append("<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"><Grid>");
            // The fill and its opacity bind to MappedColor on the leaf's data context, so the
            // colour mapping decides each rectangle's colour.
            stringBuilder.Append("<Rectangle Fill=\"{Binding MappedColor}\" Opacity=\"{Binding MappedColor.Opacity}\" Stroke=\"");
            // The colour's string form is written directly as the Stroke attribute value in the
            // XAML.
            stringBuilder.Append(borderColor);
            stringBuilder.Append("\" StrokeThickness=\"");
            // Invariant culture keeps a decimal point in the XAML. For example, a width of 1.5 is
            // written as 1.5, not 1,5, which the parser would not read as a number.
            stringBuilder.Append(Convert.ToString(settings.BorderWidth, CultureInfo.InvariantCulture));
            stringBuilder.Append("\" />");
            // The label TextBlock is added only when ShowLabels is true; it is pinned to the
            // top-left, 10 units in.
            if (settings.ShowLabels)
            {
                stringBuilder.Append("<TextBlock Text=\"{Binding Label}\" Foreground=\"");
                var labelColor = Windows.UI.Color.FromArgb((byte)(settings.LabelStyle.Color.A * 255), (byte)(settings.LabelStyle.Color.R * 255), (byte)(settings.LabelStyle.Color.G * 255), (byte)(settings.LabelStyle.Color.B * 255));
                stringBuilder.Append(labelColor.ToString());
                stringBuilder.Append("\" FontSize=\"");
                stringBuilder.Append(Convert.ToString(settings.LabelStyle.Font.FontSize, CultureInfo.InvariantCulture));
                stringBuilder.Append("\" HorizontalAlignment=\"Left\" Margin=\"10,10,0,0\"  VerticalAlignment=\"Top\" />");
            }
            stringBuilder.Append("</Grid></DataTemplate>");
            // XamlReader.Load needs the default presentation xmlns on the root element to resolve
            // the DataTemplate, Grid and shape elements.
            return (Windows.UI.Xaml.DataTemplate)XamlReader.Load(stringBuilder.ToString());
        }

        /// <summary>
        /// Method which return data template
        /// </summary>
        /// <param name="stringBuilder">The value for string builder.</param>
        /// <returns>Returns data template</returns>
        private static string GetDataTemplate(StringBuilder stringBuilder)
        {
            stringBuilder.Clear();
            stringBuilder
                .Append("<DataTemplate x:Key=\"itemTemplate\" xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" ");
            stringBuilder.Append(" xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\"");
            // The local prefix maps to this assembly's namespace so that the XAML parser can
            // create ItemViewConverter.
            stringBuilder.Append(" xmlns:local=\"using:Syncfusion.ObviTro.XForms.WinRT\">");
            stringBuilder.Append("<Border><Border.Child><Binding><Binding.Converter><local:ItemViewConverter></local:ItemViewConverter></Binding.Converter></Binding>");
            stringBuilder.Append("</Border.Child></Border>");
            stringBuilder.Append("</DataTemplate>");
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Gets the view instance for the sample.
        /// </summary>
        /// <param name="data">Data Source.</param>
        /// <returns>Return Frame work element.</returns>
        internal Windows.UI.Xaml.FrameworkElement GetView(Syncfusion.UI.Xaml.TreeMap.TreeMapLeafNode data)
        {
            Windows.UI.Xaml.FrameworkElement frameworkElement = null;
            // A new Forms view is created from the template for each leaf, so leaves never share
            // view instances.
            var view = treeMap.ItemTemplate.CreateContent() as View;

            // The view asks for exactly the area the native layout gave this leaf.
            view.WidthRequest = data.Width;
            view.HeightRequest = data.Height;
            // Template bindings resolve against the leaf node itself; the original data item is
            // reached through its Data property.
            view.BindingContext = data;
            // ConvertToNative copies Platform from the static ParentView, so an ObviTroRenderer
            // must already have run OnElementChanged before any leaf view is built.
            var renderer = ObviTroRenderer.ConvertToNative(view);
            frameworkElement = renderer as Windows.UI.Xaml.FrameworkElement;

            // The view is measured with unbounded width and height and then laid out at the size
            // it requests, so its Forms children are positioned before the native element is
            // shown.
            var sizeRequest = view.GetSizeRequest(double.PositiveInfinity, double.PositiveInfinity);

            view.Layout(new Rectangle(0, 0, sizeRequest.Request.Width, sizeRequest.Request.Height));
            return frameworkElement;
        }
    }
}

/*
 * Builds a native hierarchical tree map level from forms level settings and forwards later changes
 * to it. GetNativeLevel replays the names from ObviTroRenderer.GetPropertiesChanged through
 * OnTreeMapFlatLevelPropertiesChanged, links the level through NativeObject and subscribes to
 * PropertyChanged. Headers depend on both ShowHeader and HeaderPath: the template binds to the
 * header path, so it is rebuilt whenever the path, style or visibility changes. GetHeaderTemplate
 * builds that template as XAML text and parses it at run time.
 */
using System.Linq;
using System.Collections.Generic;
using System.Text;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using System.ComponentModel;
using Syncfusion.UI.Xaml.TreeMap;
namespace Syncfusion.ObviTro.XForms.UWP
{
    /// <summary>
    /// Representing a class the Hierarchical Levels mapping
    /// </summary>
    public class TreeMapHierarchicalLevelMapping
    {
        /// <summary>
        /// Specific to native object of level settings
        /// </summary>
        /// <param name="level">represents level settings item</param>
        public Syncfusion.UI.Xaml.TreeMap.TreeMapHierarchicalLevel GetNativeLevel(TreeMapHierarchicalLevel level)
        {
            Syncfusion.UI.Xaml.TreeMap.TreeMapHierarchicalLevel nativeLevel = new Syncfusion.UI.Xaml.TreeMap.TreeMapHierarchicalLevel();

            // The returned names are replayed in list order, and the list is cleared afterwards.
            System.Collections.Generic.List<string> properties = ObviTroRenderer.GetPropertiesChanged(typeof(TreeMapHierarchicalLevel), nativeLevel);
            foreach (string propertyName in properties)
            {
                OnTreeMapFlatLevelPropertiesChanged(propertyName, level, nativeLevel);
            }

            // Level_PropertyChanged finds the native level only through this link, so it is set
            // before the handler is attached.
            level.NativeObject = nativeLevel;
            properties.Clear();
            // Removing before adding stops this mapper instance from receiving each change twice.
            level.PropertyChanged -= Level_PropertyChanged;
            level.PropertyChanged += Level_PropertyChanged;

            return nativeLevel;
        }

        private void Level_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Syncfusion.UI.Xaml.TreeMap.TreeMapHierarchicalLevel nativeLevel = (sender as TreeMapHierarchicalLevel).NativeObject as Syncfusion.UI.Xaml.TreeMap.TreeMapHierarchicalLevel;
            if (nativeLevel == null)
                return;
            OnTreeMapFlatLevelPropertiesChanged(e.PropertyName, (sender as TreeMapHierarchicalLevel), nativeLevel);
        }

        /// <summary>
        /// This method is used to sync properties from formTreeMapLevel to native TreeMapLevel
        /// </summary>
        /// <param name="propertyName">Name of the property</param>
        /// <param name="formLevel">TreeMapLevel in xform</param>
        /// <param name="nativeLevel">TreeMapLevel in platform</param>
        public void OnTreeMapFlatLevelPropertiesChanged(string propertyName, TreeMapHierarchicalLevel formLevel, Syncfusion.UI.Xaml.TreeMap.TreeMapHierarchicalLevel nativeLevel)
        {
            // A height change while headers are shown updates the native height; while hidden, it
            // clears the template instead.
            if (propertyName == TreeMapHierarchicalLevel.HeaderHeightProperty.PropertyName)
            {
                if (formLevel.ShowHeader)
                {
                    nativeLevel.HeaderHeight = (float)formLevel.HeaderHeight;
                }
                else {
                    nativeLevel.HeaderTemplate = null;
                }
            }
            else if (propertyName == TreeMapHierarchicalLevel.HeaderPathProperty.PropertyName)
            {
                // The path is both copied to the native level and embedded in the template's
                // binding, so the template must be rebuilt for a new path to show.
                nativeLevel.HeaderPath = formLevel.HeaderPath;
                if (formLevel.ShowHeader)
                {
                    nativeLevel.HeaderTemplate = GetHeaderTemplate(formLevel.HeaderStyle, formLevel.HeaderPath);
                }
                else
                {
                    nativeLevel.HeaderTemplate = null;
                }
            }
            else if (propertyName == TreeMapHierarchicalLevel.ChildGapProperty.PropertyName)
            {
                nativeLevel.ChildGap = (float)formLevel.ChildGap;
            }
            else if (propertyName == TreeMapHierarchicalLevel.ShowLabelsProperty.PropertyName)
            {
                nativeLevel.ShowLabels = formLevel.ShowLabels;
            }
            else if (propertyName == TreeMapHierarchicalLevel.ChildPathProperty.PropertyName)
            {
                nativeLevel.ChildPath = formLevel.ChildPath;
            }
            else if (propertyName == TreeMapHierarchicalLevel.ChildPaddingProperty.PropertyName)
            {
                // One forms value becomes a uniform thickness on all four sides.
                nativeLevel.ChildPadding = new Windows.UI.Xaml.Thickness(formLevel.ChildPadding);
            }
            else if (propertyName == TreeMapHierarchicalLevel.ChildBorderThicknessProperty.PropertyName)
            {
                nativeLevel.ChildBorderThickness = new Windows.UI.Xaml.Thickness(formLevel.ChildBorderThickness);
            }
            else if (propertyName == TreeMapHierarchicalLevel.ChildBackgroundProperty.PropertyName)
            {
                // Channels are scaled from the 0 to 1 range to bytes, and each change creates a
                // new brush.
                nativeLevel.ChildBackground = new SolidColorBrush(Windows.UI.Color.FromArgb((byte)(formLevel.ChildBackground.A * 255), (byte)(formLevel.ChildBackground.R * 255), (byte)(formLevel.ChildBackground.G * 255), (byte)(formLevel.ChildBackground.B * 255)));
            }
            else if (propertyName == TreeMapHierarchicalLevel.ChildBorderColorProperty.PropertyName)
            {
                nativeLevel.ChildBorderBrush = new SolidColorBrush(Windows.UI.Color.FromArgb((byte)(formLevel.ChildBorderColor.A * 255), (byte)(formLevel.ChildBorderColor.R * 255), (byte)(formLevel.ChildBorderColor.G * 255), (byte)(formLevel.ChildBorderColor.B * 255)));
            }
            else if (propertyName == TreeMapHierarchicalLevel.HeaderStyleProperty.PropertyName || propertyName == TreeMapHierarchicalLevel.ShowHeaderProperty.PropertyName)
            {
                // Showing or restyling headers reapplies the height, which may have been skipped
                // while headers were hidden, and rebuilds the template. Hiding headers removes the
                // template.
                if (formLevel.ShowHeader)
                {
                    nativeLevel.HeaderHeight = (float)formLevel.HeaderHeight;
                    nativeLevel.HeaderTemplate = GetHeaderTemplate(formLevel.HeaderStyle, formLevel.HeaderPath);
                }
                else
                {
                    nativeLevel.HeaderTemplate = null;
                }
            }
        }

        /// <summary>
        /// Builds a header TextBlock template bound to the given path under Data, colored and sized
        /// from the style, and parses it with XamlReader.Load.
        /// </summary>
        Windows.UI.Xaml.DataTemplate GetHeaderTemplate(Style settings, string headerPath)
        {

            System.Text.StringBuilder StringBuilder = new StringBuilder();
            StringBuilder.Append("<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"><Grid>");
            // The path is inserted verbatim into the binding, so a HeaderPath of "Name" yields
            // {Binding Data.Name}. The path text must therefore be valid inside XAML binding
            // markup.
            StringBuilder.Append("<TextBlock Text=\"{Binding Data.");
            StringBuilder.Append(headerPath);
            StringBuilder.Append("}\" Foreground=\"");
            Windows.UI.Color textcolor = Color.FromArgb((byte)(settings.Color.A * 255), (byte)(settings.Color.R * 255), (byte)(settings.Color.G * 255), (byte)(settings.Color.B * 255));
            // The color is written in "#AARRGGBB" hex form, such as "#FF000000" for opaque black.
            StringBuilder.Append(textcolor.ToString());
            StringBuilder.Append("\" FontSize=\"");
            // The invariant culture keeps "." as the decimal separator in the markup under any
            // locale.
            StringBuilder.Append(settings.Font.FontSize.ToString(System.Globalization.CultureInfo.InvariantCulture));
            StringBuilder.Append("\" HorizontalAlignment=\"Left\" Margin=\"10,0,0,0\"  VerticalAlignment=\"Center\" />");
            StringBuilder.Append("</Grid></DataTemplate>");
            // The markup's root is a DataTemplate, so the cast yields the parsed template.
            return Windows.UI.Xaml.Markup.XamlReader.Load(StringBuilder.ToString()) as Windows.UI.Xaml.DataTemplate;
        }
    }
}

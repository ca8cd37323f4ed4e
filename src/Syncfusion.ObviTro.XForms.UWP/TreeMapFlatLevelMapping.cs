/*
 * Builds a native flat tree map level from forms level settings and keeps it in step.
 * GetNativeLevel replays the names from ObviTroRenderer.GetPropertiesChanged through
 * OnTreeMapFlatLevelPropertiesChanged, stores the level in NativeObject and subscribes to
 * PropertyChanged. Header handling depends on ShowHeader: height and template are applied only
 * while headers are shown. The template itself is built by GetHeaderTemplate as a XAML string and
 * parsed at run time.
 */
using System.Linq;
using System.Collections.Generic;
using System.Text;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using System.ComponentModel;
namespace Syncfusion.ObviTro.XForms.UWP
{
    /// <summary>
    /// Representing a class the Levels mapping
    /// </summary>
    public class TreeMapFlatLevelMapping
    {
        /// <summary>
        /// Specific to native object of level settings
        /// </summary>
        /// <param name="level">represents level settings item</param>
        public Syncfusion.UI.Xaml.TreeMap.TreeMapFlatLevel GetNativeLevel(TreeMapFlatLevel level)
        {
            Syncfusion.UI.Xaml.TreeMap.TreeMapFlatLevel nativeLevel = new Syncfusion.UI.Xaml.TreeMap.TreeMapFlatLevel();

            // Each returned name is replayed in list order, and the list is cleared once the level
            // is linked.
            System.Collections.Generic.List<string> properties = ObviTroRenderer.GetPropertiesChanged(typeof(TreeMapFlatLevel), nativeLevel);
            foreach (string propertyName in properties)
            {
                OnTreeMapFlatLevelPropertiesChanged(propertyName, level, nativeLevel);
            }

            // Level_PropertyChanged looks the native level up through this property.
            level.NativeObject = nativeLevel;
            properties.Clear();
            // Removing before adding keeps this mapper instance from being subscribed twice.
            level.PropertyChanged -= Level_PropertyChanged;
            level.PropertyChanged += Level_PropertyChanged;

            return nativeLevel;
        }

        private void Level_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Syncfusion.UI.Xaml.TreeMap.TreeMapFlatLevel nativeLevel = (sender as TreeMapFlatLevel).NativeObject as Syncfusion.UI.Xaml.TreeMap.TreeMapFlatLevel;
            if (nativeLevel == null)
                return;
            OnTreeMapFlatLevelPropertiesChanged(e.PropertyName, (sender as TreeMapFlatLevel), nativeLevel);
        }

        /// <summary>
        /// This method is used to sync properties from formTreeMapLevel to native TreeMapLevel
        /// </summary>
        /// <param name="propertyName">Name of the property</param>
        /// <param name="formLevel">TreeMapLevel in xform</param>
        /// <param name="nativeLevel">TreeMapLevel in platform</param>
        public void OnTreeMapFlatLevelPropertiesChanged(string propertyName, TreeMapFlatLevel formLevel, Syncfusion.UI.Xaml.TreeMap.TreeMapFlatLevel nativeLevel)
        {
            // A height change is ignored while headers are hidden.
            if (propertyName == TreeMapFlatLevel.HeaderHeightProperty.PropertyName)
            {
                if (formLevel.ShowHeader)
                {
                    nativeLevel.HeaderHeight = (float)formLevel.HeaderHeight;
                }
            }
            else if (propertyName == TreeMapFlatLevel.GroupGapProperty.PropertyName)
            {
                nativeLevel.GroupGap = (float)formLevel.GroupGap;
            }
            else if (propertyName == TreeMapFlatLevel.ShowLabelsProperty.PropertyName)
            {
                nativeLevel.ShowLabels = formLevel.ShowLabels;
            }
            else if (propertyName == TreeMapFlatLevel.GroupPathProperty.PropertyName)
            {
                nativeLevel.GroupPath = formLevel.GroupPath;
            }
            else if (propertyName == TreeMapFlatLevel.GroupPaddingProperty.PropertyName)
            {
                // The single forms value becomes a uniform thickness, so a padding of 4 gives 4 on
                // all four sides.
                nativeLevel.GroupPadding = new Windows.UI.Xaml.Thickness(formLevel.GroupPadding);
            }
            else if (propertyName == TreeMapFlatLevel.GroupBorderThicknessProperty.PropertyName)
            {
                nativeLevel.GroupBorderThickness = new Windows.UI.Xaml.Thickness(formLevel.GroupBorderThickness);
            }
            else if (propertyName == TreeMapFlatLevel.GroupBackgroundProperty.PropertyName)
            {
                // Colors are converted channel by channel from the 0 to 1 range to bytes and
                // wrapped in a new solid brush on each change.
                nativeLevel.GroupBackground = new SolidColorBrush(Windows.UI.Color.FromArgb((byte)(formLevel.GroupBackground.A * 255), (byte)(formLevel.GroupBackground.R * 255), (byte)(formLevel.GroupBackground.G * 255), (byte)(formLevel.GroupBackground.B * 255)));
            }
            else if (propertyName == TreeMapFlatLevel.GroupBorderColorProperty.PropertyName)
            {
                nativeLevel.GroupBorderBrush = new SolidColorBrush(Windows.UI.Color.FromArgb((byte)(formLevel.GroupBorderColor.A * 255), (byte)(formLevel.GroupBorderColor.R * 255), (byte)(formLevel.GroupBorderColor.G * 255), (byte)(formLevel.GroupBorderColor.B * 255)));
            }
            else if (propertyName == TreeMapFlatLevel.HeaderStyleProperty.PropertyName || propertyName == TreeMapFlatLevel.ShowHeaderProperty.PropertyName)
            {
                // Turning headers off clears the native header template.
                if (formLevel.ShowHeader)
                {
                    // The height is reapplied whenever headers are turned on or restyled, because
                    // a HeaderHeight change made while headers were hidden was skipped above.
                    nativeLevel.HeaderHeight = (float)formLevel.HeaderHeight;
                    nativeLevel.HeaderTemplate = GetHeaderTemplate(formLevel.HeaderStyle);
                }
                else
                {
                    nativeLevel.HeaderTemplate = null;
                }
            }
        }

        /// <summary>
        /// Builds a header template as XAML text with a left-aligned TextBlock bound to Header,
        /// using the style's color and font size, and parses it with XamlReader.Load.
        /// </summary>
        Windows.UI.Xaml.DataTemplate GetHeaderTemplate(Style settings)
        {

            System.Text.StringBuilder StringBuilder = new StringBuilder();
            // XamlReader.Load needs the default XAML presentation namespace on the root element,
            // or the markup cannot be parsed.
            StringBuilder.Append("<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"><Grid>");
            StringBuilder.Append("<TextBlock Text=\"{Binding Header}\" Foreground=\"");
            Windows.UI.Color textcolor = Color.FromArgb((byte)(settings.Color.A * 255), (byte)(settings.Color.R * 255), (byte)(settings.Color.G * 255), (byte)(settings.Color.B * 255));
            // Windows.UI.Color.ToString gives the hex form "#AARRGGBB", so opaque red is written
            // as "#FFFF0000", which XAML accepts as a brush value.
            StringBuilder.Append(textcolor.ToString());
            StringBuilder.Append("\" FontSize=\"");
            // The invariant culture keeps a decimal point in the markup, so 12.5 is written as
            // "12.5" whatever the current locale is.
            StringBuilder.Append(settings.Font.FontSize.ToString(System.Globalization.CultureInfo.InvariantCulture));
            StringBuilder.Append("\" HorizontalAlignment=\"Left\" Margin=\"10,0,0,0\"  VerticalAlignment=\"Center\" />");
            StringBuilder.Append("</Grid></DataTemplate>");
            // The root element is a DataTemplate, so the cast returns the parsed template.
            return Windows.UI.Xaml.Markup.XamlReader.Load(StringBuilder.ToString()) as Windows.UI.Xaml.DataTemplate;
        }
    }
}

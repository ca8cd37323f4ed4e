/*
 * Builds a native flat TreeMap level from the form level and keeps its header, grouping and color
 * properties in step. GetNativeLevel creates a new native level and feeds every property name from
 * ObviTroRenderer.GetPropertiesChanged to OnTreeMapFlatLevelPropertiesChanged, which can also be
 * called on its own to copy a single property. Header display is split across several branches:
 * the height is written only while ShowHeader is true, and the header template is generated as
 * XAML text by GetHeaderTemplate and parsed at run time.
 */
using System.Linq;
using System.Text;
using Syncfusion.UI.Xaml.TreeMap;
using System.Windows.Markup;
using Xamarin.Forms.Platform.WinPhone;

namespace Syncfusion.ObviTro.XForms.WinPhone
{
    public class TreeMapFlatLevelMapping
    {
        public Syncfusion.UI.Xaml.TreeMap.TreeMapFlatLevel GetNativeLevel(TreeMapFlatLevel level)
        {
            Syncfusion.UI.Xaml.TreeMap.TreeMapFlatLevel nativeItem = new Syncfusion.UI.Xaml.TreeMap.TreeMapFlatLevel();
            var propertis = ObviTroRenderer.GetPropertiesChanged(typeof(TreeMapFlatLevel), nativeItem);
            foreach (string propertyName in propertis)
            {
                OnTreeMapFlatLevelPropertiesChanged(propertyName, level, nativeItem);
            }
            propertis.Clear();

            return nativeItem;
        }

        public void OnTreeMapFlatLevelPropertiesChanged(string propertyName, TreeMapFlatLevel formLevel, Syncfusion.UI.Xaml.TreeMap.TreeMapFlatLevel nativeLevel)
        {
            if (propertyName == TreeMapFlatLevel.HeaderHeightProperty.PropertyName)
            {
                // While the header is hidden the height is skipped. The style or ShowHeader branch
                // writes it once the header is turned on, so the order of the names does not lose
                // it.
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
                // A single value makes a uniform Thickness, so a padding of 4 gives 4 on all four
                // sides.
                nativeLevel.GroupPadding = new System.Windows.Thickness(formLevel.GroupPadding);
            }
            else if (propertyName == TreeMapFlatLevel.GroupBorderThicknessProperty.PropertyName)
            {
                nativeLevel.GroupBorderThickness = new System.Windows.Thickness(formLevel.GroupBorderThickness);
            }
            else if (propertyName == TreeMapFlatLevel.GroupBackgroundProperty.PropertyName)
            {
                // Background and border colors become new solid brushes, with each channel from 0
                // to 1 scaled to a byte by truncation.
                nativeLevel.GroupBackground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb((byte)(formLevel.GroupBackground.A * 255), (byte)(formLevel.GroupBackground.R * 255), (byte)(formLevel.GroupBackground.G * 255), (byte)(formLevel.GroupBackground.B * 255)));
            }
            else if (propertyName == TreeMapFlatLevel.GroupBorderColorProperty.PropertyName)
            {
                nativeLevel.GroupBorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb((byte)(formLevel.GroupBorderColor.A * 255), (byte)(formLevel.GroupBorderColor.R * 255), (byte)(formLevel.GroupBorderColor.G * 255), (byte)(formLevel.GroupBorderColor.B * 255)));
            }
            else if (propertyName == TreeMapFlatLevel.HeaderStyleProperty.PropertyName || propertyName == TreeMapFlatLevel.ShowHeaderProperty.PropertyName)
            {
                // The header template is rebuilt when either the style or ShowHeader changes;
                // hiding the header clears an existing template.
                if (formLevel.ShowHeader)
                {
                    // The height is set again here because the HeaderHeight branch skips it while
                    // the header is hidden.
                    nativeLevel.HeaderHeight = (float)formLevel.HeaderHeight;
                    nativeLevel.HeaderTemplate = GetHeaderTemplate(formLevel.HeaderStyle);
                }
                else
                    nativeLevel.HeaderTemplate = null;
            }
        }

        /// <summary>
        /// Produces a template holding one TextBlock bound to Header. The TextBlock is left-aligned
        /// and vertically centred, uses the style's color and font size, and has a 10-unit left
        /// margin.
        /// </summary>
        private System.Windows.DataTemplate GetHeaderTemplate(Style settings)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"><Grid>");
            builder.Append("<TextBlock Text=\"{Binding Header}\" Foreground=\"");
            System.Windows.Media.Color headerTextColor = System.Windows.Media.Color.FromArgb((byte)(settings.Color.A * 255), (byte)(settings.Color.R * 255), (byte)(settings.Color.G * 255), (byte)(settings.Color.B * 255));
            // A Media Color formats as #AARRGGBB, so opaque red is written as #FFFF0000, a form
            // XAML reads as a brush.
            builder.Append(headerTextColor.ToString());
            builder.Append("\" FontSize=\"");
            // FontSize is appended using the invariant number format, so the XAML always uses a
            // dot decimal separator.
            builder.Append(settings.Font.FontSize.ToString(System.Globalization.CultureInfo.InvariantCulture));
            builder.Append("\" HorizontalAlignment=\"Left\" Margin=\"10,0,0,0\"  VerticalAlignment=\"Center\" />");
            builder.Append("</Grid></DataTemplate>");
            // The default xmlns lets XamlReader resolve DataTemplate, Grid and TextBlock, and the
            // parsed root is cast to DataTemplate.
            return (System.Windows.DataTemplate)XamlReader.Load(builder.ToString());
        }
    }
}

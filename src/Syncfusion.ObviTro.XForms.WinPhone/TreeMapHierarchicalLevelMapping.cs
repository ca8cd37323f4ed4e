/*
 * Builds a native hierarchical TreeMap level from the form level. GetNativeLevel creates a new
 * native level and passes every property name from ObviTroRenderer.GetPropertiesChanged to
 * OnTreeMapFlatLevelPropertiesChanged. That handler copies child layout, colors and header
 * settings, and can also be called on its own for one property. The header text is bound through
 * HeaderPath, so the template is rebuilt whenever the path, style or ShowHeader changes, and
 * cleared whenever the header is hidden.
 */
using System.Linq;
using System.Text;
using System.Windows.Markup;
using Xamarin.Forms.Platform.WinPhone;

namespace Syncfusion.ObviTro.XForms.WinPhone
{
    public class TreeMapHierarchicalLevelMapping
    {
        public Syncfusion.UI.Xaml.TreeMap.TreeMapHierarchicalLevel GetNativeLevel(TreeMapHierarchicalLevel level)
        {
            Syncfusion.UI.Xaml.TreeMap.TreeMapHierarchicalLevel nativeItem = new Syncfusion.UI.Xaml.TreeMap.TreeMapHierarchicalLevel();
            var propertis = ObviTroRenderer.GetPropertiesChanged(typeof(TreeMapHierarchicalLevel), nativeItem);
            foreach (string propertyName in propertis)
            {
                OnTreeMapFlatLevelPropertiesChanged(propertyName, level, nativeItem);
            }
            propertis.Clear();

            return nativeItem;
        }

        public void OnTreeMapFlatLevelPropertiesChanged(string propertyName, TreeMapHierarchicalLevel formLevel, Syncfusion.UI.Xaml.TreeMap.TreeMapHierarchicalLevel nativeLevel)
        {
            if (propertyName == TreeMapHierarchicalLevel.HeaderHeightProperty.PropertyName)
            {
                // Unlike the flat level, a hidden header here also clears any template, so a
                // HeaderHeight update cannot leave an old header showing.
                if (formLevel.ShowHeader)
                {
                    nativeLevel.HeaderHeight = (float)formLevel.HeaderHeight;
                }
                else
                    nativeLevel.HeaderTemplate = null;
            }
            else if (propertyName == TreeMapHierarchicalLevel.HeaderPathProperty.PropertyName)
            {
                // The path is stored on the native level and also baked into the template text, so
                // a new path needs a new template.
                nativeLevel.HeaderPath = formLevel.HeaderPath;
                if (formLevel.ShowHeader)
                    nativeLevel.HeaderTemplate = this.GetHeaderTemplate(formLevel.HeaderStyle, formLevel.HeaderPath);
                else
                    nativeLevel.HeaderTemplate = null;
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
                // ChildPadding and ChildBorderThickness each become a uniform Thickness, with the
                // same value on every side.
                nativeLevel.ChildPadding = new System.Windows.Thickness(formLevel.ChildPadding);
            }
            else if (propertyName == TreeMapHierarchicalLevel.ChildBorderThicknessProperty.PropertyName)
            {
                nativeLevel.ChildBorderThickness = new System.Windows.Thickness(formLevel.ChildBorderThickness);
            }
            else if (propertyName == TreeMapHierarchicalLevel.ChildBackgroundProperty.PropertyName)
            {
                // Child background and border colors are converted channel by channel from doubles
                // between 0 and 1 to bytes by truncation, so 0.5 gives 127.
                nativeLevel.ChildBackground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb((byte)(formLevel.ChildBackground.A * 255), (byte)(formLevel.ChildBackground.R * 255), (byte)(formLevel.ChildBackground.G * 255), (byte)(formLevel.ChildBackground.B * 255)));
            }
            else if (propertyName == TreeMapHierarchicalLevel.ChildBorderColorProperty.PropertyName)
            {
                nativeLevel.ChildBorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb((byte)(formLevel.ChildBorderColor.A * 255), (byte)(formLevel.ChildBorderColor.R * 255), (byte)(formLevel.ChildBorderColor.G * 255), (byte)(formLevel.ChildBorderColor.B * 255)));
            }
            else if (propertyName == TreeMapHierarchicalLevel.HeaderStyleProperty.PropertyName || propertyName == TreeMapHierarchicalLevel.ShowHeaderProperty.PropertyName)
            {
                if (formLevel.ShowHeader)
                {
                    // The height is reapplied here because it is written only while the header is
                    // shown.
                    nativeLevel.HeaderHeight = (float)formLevel.HeaderHeight;
                    nativeLevel.HeaderTemplate = this.GetHeaderTemplate(formLevel.HeaderStyle, formLevel.HeaderPath);
                }
                else
                    nativeLevel.HeaderTemplate = null;
            }
        }

        /// <summary>
        /// Builds the header as one TextBlock whose text is bound to a member of the node's Data
        /// object, named by headerPath.
        /// </summary>
        private System.Windows.DataTemplate GetHeaderTemplate(Style settings, string headerPath)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"><Grid>");
            builder.Append("<TextBlock Text=\"{Binding Data.");
            // The path is inserted verbatim into the binding, so a headerPath of "Country" yields
            // {Binding Data.Country}. It must be a valid property path with no quotes or braces,
            // or the XAML will not parse.
            builder.Append(headerPath);
            builder.Append("}\" Foreground=\"");
            System.Windows.Media.Color headerTextColor = System.Windows.Media.Color.FromArgb((byte)(settings.Color.A * 255), (byte)(settings.Color.R * 255), (byte)(settings.Color.G * 255), (byte)(settings.Color.B * 255));
            // The color is written in #AARRGGBB form, which XAML parses as a brush.
            builder.Append(headerTextColor.ToString());
            builder.Append("\" FontSize=\"");
            // The font size is formatted with the invariant culture so the XAML parses everywhere.
            builder.Append(settings.Font.FontSize.ToString(System.Globalization.CultureInfo.InvariantCulture));
            builder.Append("\" HorizontalAlignment=\"Left\" Margin=\"10,0,0,0\"  VerticalAlignment=\"Center\" />");
            builder.Append("</Grid></DataTemplate>");
            // XamlReader resolves the elements through the default presentation namespace declared
            // at the start of the markup.
            return (System.Windows.DataTemplate)XamlReader.Load(builder.ToString());
        }
    }
}

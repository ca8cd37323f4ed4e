/*
 * Converts form leaf-item settings to native ones and provides a static helper for properties
 * shared by TreeMap levels. GetNativeLevel creates new native settings and applies each property
 * name from ObviTroRenderer.GetPropertiesChanged through OnLeafLevelPropertiesChanged, which
 * copies labels, border and gap. TreeMapLevelMapping works on an existing native level and copies
 * only header height and label visibility.
 */
using Xamarin.Forms.Platform.WinPhone;

namespace Syncfusion.ObviTro.XForms.WinPhone
{
    public class TreeMapLeafItemsMapping
    {
        public Syncfusion.UI.Xaml.TreeMap.LeafItemSettings GetNativeLevel(LeafItemSettings level)
        {
            Syncfusion.UI.Xaml.TreeMap.LeafItemSettings nativeItem = new Syncfusion.UI.Xaml.TreeMap.LeafItemSettings();
            var propertis = ObviTroRenderer.GetPropertiesChanged(typeof(LeafItemSettings), nativeItem);
            foreach (string propertyName in propertis)
            {
                OnLeafLevelPropertiesChanged(propertyName, level, nativeItem);
            }
            propertis.Clear();

            return nativeItem;
        }

        public void OnLeafLevelPropertiesChanged(string propertyName, LeafItemSettings formLevel, Syncfusion.UI.Xaml.TreeMap.LeafItemSettings nativeLevel)
        {
            if (propertyName == LeafItemSettings.ShowLabelsProperty.PropertyName)
            {
                nativeLevel.ShowLabels = formLevel.ShowLabels;
            }
            else if (propertyName == LeafItemSettings.LabelPathProperty.PropertyName)
            {
                nativeLevel.LabelPath = formLevel.LabelPath;
            }
            else if (propertyName == LeafItemSettings.BorderColorProperty.PropertyName)
            {
                // The border color becomes a new solid brush, with each channel from 0 to 1 scaled
                // to a byte.
                nativeLevel.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb((byte)(formLevel.BorderColor.A * 255), (byte)(formLevel.BorderColor.R * 255), (byte)(formLevel.BorderColor.G * 255), (byte)(formLevel.BorderColor.B * 255)));
            }
            else if (propertyName == LeafItemSettings.GapProperty.PropertyName)
            {
                // Gap and border width are assigned without any conversion.
                nativeLevel.Gap = formLevel.Gap;
            }
            else if (propertyName == LeafItemSettings.BorderWidthProperty.PropertyName)
            {
                nativeLevel.BorderThickness = formLevel.BorderWidth;
            }
        }
    }

    public class TreeMapLevelMapping
    {
        /// <summary>
        /// The method is static, so it needs no instance; names other than HeaderHeight and
        /// ShowLabels are ignored.
        /// </summary>
        public static void OnTreeMapLevelPropertiesChanged(string propertyName, TreeMapLevel formLevel, Syncfusion.UI.Xaml.TreeMap.TreeMapLevel nativeLevel)
        {
            if (propertyName == TreeMapLevel.HeaderHeightProperty.PropertyName)
            {
                // The height is written only while the header is shown; a hidden header keeps the
                // native height.
                if (formLevel.ShowHeader)
                {
                    nativeLevel.HeaderHeight = (float)formLevel.HeaderHeight;
                }
            }
            else if (propertyName == TreeMapLevel.ShowLabelsProperty.PropertyName)
            {
                nativeLevel.ShowLabels = formLevel.ShowLabels;
            }
        }
    }
}

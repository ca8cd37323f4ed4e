/*
 * Creates a native TreeMap legend from the form legend settings. GetNativeLegend starts from a new
 * native legend and runs every property name returned by ObviTroRenderer.GetPropertiesChanged
 * through OnLegendPropertiesChanged, which copies size, icon size or position. The handler is
 * public, so a single property can be reapplied to an existing native legend.
 */
using Syncfusion.UI.Xaml.TreeMap;

namespace Syncfusion.ObviTro.XForms.WinPhone
{
    public class LegendMapping
    {
        public Syncfusion.UI.Xaml.TreeMap.TreeMapLegend GetNativeLegend(LegendSettings legendSettings)
        {
            Syncfusion.UI.Xaml.TreeMap.TreeMapLegend nativeLegend = new Syncfusion.UI.Xaml.TreeMap.TreeMapLegend();
            var propertis = ObviTroRenderer.GetPropertiesChanged(typeof(LegendSettings), nativeLegend);
            foreach (string propertyName in propertis)
            {
                OnLegendPropertiesChanged(propertyName, legendSettings, nativeLegend);
            }
            propertis.Clear();

            return nativeLegend;
        }

        public void OnLegendPropertiesChanged(string propertyName, LegendSettings formLegend, Syncfusion.UI.Xaml.TreeMap.TreeMapLegend nativeLegend)
        {
            if (propertyName == LegendSettings.SizeProperty.PropertyName)
            {
                // The form Size is split into separate height and width assignments on the native
                // legend.
                nativeLegend.Height = formLegend.Size.Height;
                nativeLegend.Width = formLegend.Size.Width;
            }
            else if (propertyName == LegendSettings.IconSizeProperty.PropertyName)
            {
                // The icon size maps onto the native legend's icon height and width in the same
                // way.
                nativeLegend.LegendIconHeight = formLegend.IconSize.Height;
                nativeLegend.LegendIconWidth = formLegend.IconSize.Width;
            }
            else if (propertyName == LegendSettings.LegendPositionProperty.PropertyName)
            {
                // Only the four listed positions are mapped; any other value leaves the native
                // position as it was, which on a new legend is the native default.
                if(formLegend.LegendPosition == LegendPositions.Bottom)
                    nativeLegend.LegendPosition = Syncfusion.UI.Xaml.TreeMap.TreeMapLegendPosition.Bottom;
                else if(formLegend.LegendPosition == LegendPositions.Left)
                    nativeLegend.LegendPosition = Syncfusion.UI.Xaml.TreeMap.TreeMapLegendPosition.Left;
                else if (formLegend.LegendPosition == LegendPositions.Top)
                    nativeLegend.LegendPosition = Syncfusion.UI.Xaml.TreeMap.TreeMapLegendPosition.Top;
                else if(formLegend.LegendPosition == LegendPositions.Right)
                    nativeLegend.LegendPosition = Syncfusion.UI.Xaml.TreeMap.TreeMapLegendPosition.Right;
            }
        }
    }
}

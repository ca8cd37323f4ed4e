/*
 * Turns a form palette color mapping into a native one whose Colors list holds one solid brush for
 * each form color.
 */
namespace Syncfusion.ObviTro.XForms.WinPhone
{
    public class PaletteColorMapMapping
    {
        public Syncfusion.UI.Xaml.TreeMap.PaletteColorMapping GetPaletteColors(PaletteColorMapping item)
        {
            Syncfusion.UI.Xaml.TreeMap.PaletteColorMapping paletteColor = new Syncfusion.UI.Xaml.TreeMap.PaletteColorMapping();
            var propertis = ObviTroRenderer.GetPropertiesChanged(typeof(PaletteColorMapping), paletteColor);
            foreach (string propertyName in propertis)
            {
                OnPaletteColorMappingPropertiesChanged(propertyName, item, paletteColor);
            }
            propertis.Clear();

            return paletteColor;
        }

        public void OnPaletteColorMappingPropertiesChanged(string propertyName, PaletteColorMapping formItem, Syncfusion.UI.Xaml.TreeMap.PaletteColorMapping nativeItem)
        {
            if (propertyName == PaletteColorMapping.ColorsProperty.PropertyName)
            {
                // The native list is emptied first so that reapplying the property replaces the
                // palette instead of appending to it; an empty form list leaves no brushes.
                nativeItem.Colors.Clear();
                foreach (Xamarin.Forms.Color item in formItem.Colors)
                {
                    // Order is kept, and each channel from 0 to 1 is scaled to a byte, so opaque
                    // white becomes 255,255,255,255.
                    var brush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb((byte)(item.A * 255), (byte)(item.R * 255), (byte)(item.G * 255), (byte)(item.B * 255)));
                    nativeItem.Colors.Add(brush);
                }
            }
        }
    }
}

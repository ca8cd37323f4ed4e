/*
 * Converts a form single-color mapping into a native one, following the same create-then-apply
 * pattern. Each name from ObviTroRenderer.GetPropertiesChanged is passed to the handler, and only
 * Color is copied.
 */
namespace Syncfusion.ObviTro.XForms.WinPhone
{
    public class UniColorMapMapping
    {
        public Syncfusion.UI.Xaml.TreeMap.UniColorMapping GetNativeuniColor(UniColorMapping item)
        {
            Syncfusion.UI.Xaml.TreeMap.UniColorMapping uniColor = new Syncfusion.UI.Xaml.TreeMap.UniColorMapping();
            var propertis = ObviTroRenderer.GetPropertiesChanged(typeof(UniColorMapping), uniColor);
            foreach (string propertyName in propertis)
            {
                OnUniColorMappingPropertiesChanged(propertyName, item, uniColor);
            }
            propertis.Clear();

            return uniColor;
        }
        public void OnUniColorMappingPropertiesChanged(string propertyName, UniColorMapping formItem, Syncfusion.UI.Xaml.TreeMap.UniColorMapping nativeItem)
        {
            if (propertyName == UniColorMapping.ColorProperty.PropertyName)
            {
                // Each channel from 0 to 1 is multiplied by 255 and truncated, so 0.2 becomes 51.
                nativeItem.Color = System.Windows.Media.Color.FromArgb((byte)(formItem.Color.A * 255), (byte)(formItem.Color.R * 255), (byte)(formItem.Color.G * 255), (byte)(formItem.Color.B * 255));
            }
        }
    }
}

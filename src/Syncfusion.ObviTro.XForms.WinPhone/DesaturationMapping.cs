/*
 * Builds a native desaturation color mapping from a form one. A new native object is created, and
 * each property name listed by ObviTroRenderer.GetPropertiesChanged for the form type is applied
 * through the property handler, which can also be called on its own to copy one property.
 */
namespace Syncfusion.ObviTro.XForms.WinPhone
{
    public class DesaturationMapping
    {
        public Syncfusion.UI.Xaml.TreeMap.DesaturationColorMapping GetDesaturationColor(DesaturationColorMapping item)
        {
            Syncfusion.UI.Xaml.TreeMap.DesaturationColorMapping desaturationColor = new Syncfusion.UI.Xaml.TreeMap.DesaturationColorMapping();
            // The names come from the shared renderer helper, keyed by the form type and the new
            // native object; names the handler does not recognise are ignored.
            var propertis = ObviTroRenderer.GetPropertiesChanged(typeof(DesaturationColorMapping), desaturationColor);
            foreach (string propertyName in propertis)
            {
                OnDesaturationColorMappingPropertiesChanged(propertyName, item, desaturationColor);
            }
            propertis.Clear();

            return desaturationColor;
        }
        public void OnDesaturationColorMappingPropertiesChanged(string propertyName, DesaturationColorMapping formItem, Syncfusion.UI.Xaml.TreeMap.DesaturationColorMapping nativeItem)
        {
            if (propertyName == DesaturationColorMapping.FromProperty.PropertyName)
            {
                // The form value passes through double and is narrowed to float, which keeps about
                // seven significant digits.
                nativeItem.From = (float)(double)formItem.From;
            }
            else if (propertyName == DesaturationColorMapping.ToProperty.PropertyName)
            {
                nativeItem.To = (float)(double)formItem.To;
            }
            else if (propertyName == DesaturationColorMapping.ColorProperty.PropertyName)
            {
                // Form color channels are doubles from 0 to 1; each is scaled to 0 to 255 and
                // truncated, so 0.5 becomes 127.
                nativeItem.Color = System.Windows.Media.Color.FromArgb((byte)(formItem.Color.A * 255), (byte)(formItem.Color.R * 255), (byte)(formItem.Color.G * 255), (byte)(formItem.Color.B * 255));
            }
            else if (propertyName == DesaturationColorMapping.RangeMinimumProperty.PropertyName)
            {
                nativeItem.RangeMinimum = (float)(double)formItem.RangeMinimum;
            } 
            else if (propertyName == DesaturationColorMapping.RangeMaximumProperty.PropertyName)
            {
                nativeItem.RangeMaximum = (float)(double)formItem.RangeMaximum;
            }
        }
    }
}

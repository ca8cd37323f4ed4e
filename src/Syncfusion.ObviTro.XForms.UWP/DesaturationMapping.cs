/*
 * Builds a native desaturation color mapping from a forms desaturation mapping and keeps the two
 * in step afterwards. GetDesaturationColor creates the native object and replays each property
 * name from ObviTroRenderer.GetPropertiesChanged through
 * OnDesaturationColorMappingPropertiesChanged. It then stores the native object on the item's
 * NativeObject and subscribes to PropertyChanged. Later changes reach the same sync method through
 * the handler, which finds the native object again through NativeObject.
 */
using System.Collections.Generic;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using System.ComponentModel;
namespace Syncfusion.ObviTro.XForms.UWP
{
    /// <summary>
    /// Representing a class the color mapping
    /// </summary>
    public class DesaturationMapping
    {
        /// <summary>
        /// Specific to native object of desaturation mapping
        /// </summary>
        /// <param name="item">represents desaturation mapping item</param>
        public Syncfusion.UI.Xaml.TreeMap.DesaturationColorMapping GetDesaturationColor(DesaturationColorMapping item)
        {
            Syncfusion.UI.Xaml.TreeMap.DesaturationColorMapping desaturationColorMapping = new Syncfusion.UI.Xaml.TreeMap.DesaturationColorMapping();
            // Each returned name is applied one at a time, and the list is cleared once the replay
            // is done.
            System.Collections.Generic.List<string> properties = ObviTroRenderer.GetPropertiesChanged(typeof(DesaturationColorMapping), desaturationColorMapping);
            foreach (string propertyName in properties)
            {
                OnDesaturationColorMappingPropertiesChanged(propertyName, item, desaturationColorMapping);
            }

            // The handler below finds the native object only through this property, so it must be
            // set before changes can be forwarded.
            item.NativeObject = desaturationColorMapping;
            properties.Clear();
            // Removing the handler before adding it keeps this mapper instance from being
            // subscribed twice to the same item.
            item.PropertyChanged -= Item_PropertyChanged;
            item.PropertyChanged += Item_PropertyChanged;

            return desaturationColorMapping;
        }
        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Syncfusion.UI.Xaml.TreeMap.DesaturationColorMapping desaturation = (sender as DesaturationColorMapping).NativeObject as Syncfusion.UI.Xaml.TreeMap.DesaturationColorMapping;
            // If NativeObject holds nothing or a different type, the change is dropped.
            if (desaturation == null)
                return;
            OnDesaturationColorMappingPropertiesChanged(e.PropertyName, (sender as DesaturationColorMapping), desaturation);
        }

        /// <summary>
        /// Copies one named property from the forms item to the native item. Names other than the
        /// five handled here are ignored, and numeric values are narrowed to float.
        /// </summary>
        public void OnDesaturationColorMappingPropertiesChanged(string propertyName, DesaturationColorMapping formItem, Syncfusion.UI.Xaml.TreeMap.DesaturationColorMapping nativeItem)
        {
            if (propertyName == DesaturationColorMapping.FromProperty.PropertyName)
            {
                nativeItem.From = (float)formItem.From;
            }
            else if (propertyName == DesaturationColorMapping.ToProperty.PropertyName)
            {
                nativeItem.To = (float)formItem.To;
            }
            else if (propertyName == DesaturationColorMapping.ColorProperty.PropertyName)
            {
                // Forms color channels run from 0 to 1 and are scaled to bytes with truncation, so
                // an alpha of 0.5 gives 127.5, which is stored as 127.
                nativeItem.Color = Windows.UI.Color.FromArgb((byte)(formItem.Color.A * 255), (byte)(formItem.Color.R * 255), (byte)(formItem.Color.G * 255), (byte)(formItem.Color.B * 255));
            }
            else if (propertyName == DesaturationColorMapping.RangeMinimumProperty.PropertyName)
            {
                nativeItem.RangeMinimum = (float)formItem.RangeMinimum;
            }
            else if (propertyName == DesaturationColorMapping.RangeMaximumProperty.PropertyName)
            {
                nativeItem.RangeMaximum = (float)formItem.RangeMaximum;
            }

        }
    }
}

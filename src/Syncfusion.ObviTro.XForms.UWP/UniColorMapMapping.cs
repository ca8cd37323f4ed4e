/*
 * Builds a native single-color mapping from a forms uni-color mapping and forwards later color
 * changes to it. GetNativeuniColor replays the names from ObviTroRenderer.GetPropertiesChanged,
 * links the result through NativeObject and subscribes to PropertyChanged. Item_PropertyChanged
 * uses that link to reach the native object, so the link is set before the subscription.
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
    public class UniColorMapMapping
    {
        /// <summary>
        /// Specific to native object of item object
        /// </summary>
        /// <param name="item">represents ColorMapping item</param>
        public Syncfusion.UI.Xaml.TreeMap.UniColorMapping GetNativeuniColor(UniColorMapping item)
        {
            Syncfusion.UI.Xaml.TreeMap.UniColorMapping uniColorMapping = new Syncfusion.UI.Xaml.TreeMap.UniColorMapping();

            // The list drives the initial sync only and is cleared afterwards.
            System.Collections.Generic.List<string> properties = ObviTroRenderer.GetPropertiesChanged(typeof(UniColorMapping), uniColorMapping);
            foreach (string propertyName in properties)
            {
                OnUniColorMappingPropertiesChanged(propertyName, item, uniColorMapping);
            }

            item.NativeObject = uniColorMapping;
            properties.Clear();
            // Removing before adding prevents a double subscription by this mapper instance.
            item.PropertyChanged -= Item_PropertyChanged;
            item.PropertyChanged += Item_PropertyChanged;

            return uniColorMapping;
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Syncfusion.UI.Xaml.TreeMap.UniColorMapping uniColorMapping = (sender as UniColorMapping).NativeObject as Syncfusion.UI.Xaml.TreeMap.UniColorMapping;
            if (uniColorMapping == null)
                return;
            OnUniColorMappingPropertiesChanged(e.PropertyName, (sender as UniColorMapping), uniColorMapping);
        }

        /// <summary>
        /// Only Color is synced; any other property name leaves the native mapping unchanged.
        /// </summary>
        public void OnUniColorMappingPropertiesChanged(string propertyName, UniColorMapping formItem, Syncfusion.UI.Xaml.TreeMap.UniColorMapping nativeItem)
        {
            if (propertyName == UniColorMapping.ColorProperty.PropertyName)
            {
                // Channels in the 0 to 1 range are scaled to bytes, so (1, 0, 0.5, 1) becomes ARGB
                // 255, 0, 127, 255.
                nativeItem.Color = Windows.UI.Color.FromArgb((byte)(formItem.Color.A * 255), (byte)(formItem.Color.R * 255), (byte)(formItem.Color.G * 255), (byte)(formItem.Color.B * 255));
            }

        }
    }
}

/*
 * Builds a native palette color mapping whose brushes follow a forms list of colors.
 * GetPaletteColors creates the native object, replays the names from
 * ObviTroRenderer.GetPropertiesChanged, stores it in the item's NativeObject and subscribes to
 * PropertyChanged. Changes then go through OnPaletteColorMappingPropertiesChanged, which rebuilds
 * the whole brush list.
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
    public class PaletteColorMapMapping
    {
        /// <summary>
        /// Specific to native object of item object
        /// </summary>
        /// <param name="item">represents ColorMapping item</param>
        public Syncfusion.UI.Xaml.TreeMap.PaletteColorMapping GetPaletteColors(PaletteColorMapping item)
        {
            Syncfusion.UI.Xaml.TreeMap.PaletteColorMapping paletteColorMapping = new Syncfusion.UI.Xaml.TreeMap.PaletteColorMapping();

            // The list is used once for the initial replay and is then cleared.
            System.Collections.Generic.List<string> properties = ObviTroRenderer.GetPropertiesChanged(typeof(PaletteColorMapping), paletteColorMapping);
            foreach (string propertyName in properties)
            {
                OnPaletteColorMappingPropertiesChanged(propertyName, item, paletteColorMapping);
            }

            // Item_PropertyChanged reads this back to locate the native mapping, so it is set
            // before the handler is attached.
            item.NativeObject = paletteColorMapping;
            properties.Clear();
            item.PropertyChanged -= Item_PropertyChanged;
            item.PropertyChanged += Item_PropertyChanged;

            return paletteColorMapping;
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Syncfusion.UI.Xaml.TreeMap.PaletteColorMapping PaletteColorMapping = (sender as PaletteColorMapping).NativeObject as Syncfusion.UI.Xaml.TreeMap.PaletteColorMapping;
            if (PaletteColorMapping == null)
                return;
            OnPaletteColorMappingPropertiesChanged(e.PropertyName, (sender as PaletteColorMapping), PaletteColorMapping);
        }

        /// <summary>
        /// Only the Colors property is handled; every other name is ignored.
        /// </summary>
        public void OnPaletteColorMappingPropertiesChanged(string propertyName, PaletteColorMapping formItem, Syncfusion.UI.Xaml.TreeMap.PaletteColorMapping nativeItem)
        {
            if (propertyName == PaletteColorMapping.ColorsProperty.PropertyName)
            {
                // Clearing first means the native brushes match the forms colors one for one and
                // in the same order, with no brushes left over from an earlier list.
                nativeItem.Colors.Clear();
                foreach (Xamarin.Forms.Color item in formItem.Colors)
                {
                    // Each channel is scaled from the 0 to 1 range to a byte, so opaque red (1, 1,
                    // 0, 0) becomes ARGB 255, 255, 0, 0.
                    Windows.UI.Xaml.Media.Brush brush = new Windows.UI.Xaml.Media.SolidColorBrush(Windows.UI.Color.FromArgb((byte)(item.A * 255), (byte)(item.R * 255), (byte)(item.G * 255), (byte)(item.B * 255)));
                    nativeItem.Colors.Add(brush);
                }
            }
        }
    }
}

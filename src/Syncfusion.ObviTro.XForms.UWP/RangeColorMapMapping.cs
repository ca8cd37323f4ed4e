/*
 * Builds a native range brush color mapping from a forms range color mapping. GetNativeRangeBrush
 * replays the names from ObviTroRenderer.GetPropertiesChanged, stores the result in NativeObject
 * and subscribes to PropertyChanged. OnRangeColorMappingPropertiesChanged rebuilds the native
 * Brushes collection from Ranges whenever that property is reported. Each range gets its own
 * RangeBrushMapping, which links and subscribes that range separately.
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
    public class RangeColorMapMapping
    {
        /// <summary>
        /// Specific to native object of RangeBrush
        /// </summary>
        /// <param name="item">represents RangeBrush item</param>
        public Syncfusion.UI.Xaml.TreeMap.RangeBrushColorMapping GetNativeRangeBrush(RangeColorMapping item)
        {
            Syncfusion.UI.Xaml.TreeMap.RangeBrushColorMapping rangeBrushMapping = new Syncfusion.UI.Xaml.TreeMap.RangeBrushColorMapping();

            System.Collections.Generic.List<string> properties = ObviTroRenderer.GetPropertiesChanged(typeof(RangeColorMapping), rangeBrushMapping);
            foreach (string propertyName in properties)
            {
                OnRangeColorMappingPropertiesChanged(propertyName, item, rangeBrushMapping);
            }

            // Item_PropertyChanged finds the native mapping through this link.
            item.NativeObject = rangeBrushMapping;
            properties.Clear();
            item.PropertyChanged -= Item_PropertyChanged;
            item.PropertyChanged += Item_PropertyChanged;

            return rangeBrushMapping;
        }
        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Syncfusion.UI.Xaml.TreeMap.RangeBrushColorMapping rangeBrushColor = (sender as RangeColorMapping).NativeObject as Syncfusion.UI.Xaml.TreeMap.RangeBrushColorMapping;
            if (rangeBrushColor == null)
                return;
            OnRangeColorMappingPropertiesChanged(e.PropertyName, (sender as RangeColorMapping), rangeBrushColor);
        }

        public void OnRangeColorMappingPropertiesChanged(string propertyName, RangeColorMapping formItem, Syncfusion.UI.Xaml.TreeMap.RangeBrushColorMapping nativeItem)
        {
            // Ranges is the only property synced here; other names are ignored.
            if (propertyName == RangeColorMapping.RangesProperty.PropertyName)
            {
                // Existing brushes are dropped so the rebuilt list holds exactly one brush per
                // current range.
                if (nativeItem.Brushes != null)
                {
                    nativeItem.Brushes.Clear();
                }
                // When Ranges is null, the native list is left empty after the clear.
                if (formItem.Ranges != null)
                {
                    foreach (var item in formItem.Ranges)
                    {
                        // A new mapper is used for each range, and GetNativeRangeBrush replaces
                        // that range's NativeObject with the newly built brush.
                        RangeBrushMapping mapping = new RangeBrushMapping();
                        nativeItem.Brushes.Add(mapping.GetNativeRangeBrush(item));
                    }
                }
            }
        }
    }
}

/*
 * Turns a single forms Range into a native RangeBrush and keeps the brush in step with it.
 * RangeColorMapMapping calls GetNativeRangeBrush once for each range in its list.
 * GetNativeRangeBrush replays the names from ObviTroRenderer.GetPropertiesChanged, records the
 * brush in the range's NativeObject and subscribes to PropertyChanged. Later edits to that range
 * go through Item_PropertyChanged to OnRangeColorMappingPropertiesChanged.
 */
using System;
using System.Collections.Generic;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using System.ComponentModel;
namespace Syncfusion.ObviTro.XForms.UWP
{
    /// <summary>
    /// Representing a class the Range brush mapping
    /// </summary>
    public class RangeBrushMapping
    {
        /// <summary>
        /// Specific to native object of ranges
        /// </summary>
        /// <param name="item">represents range item</param>
        public Syncfusion.UI.Xaml.TreeMap.RangeBrush GetNativeRangeBrush(Range item)
        {
            Syncfusion.UI.Xaml.TreeMap.RangeBrush rangeBrush = new Syncfusion.UI.Xaml.TreeMap.RangeBrush();

            System.Collections.Generic.List<string> properties = ObviTroRenderer.GetPropertiesChanged(typeof(Range), rangeBrush);
            foreach (string propertyName in properties)
            {
                OnRangeColorMappingPropertiesChanged(propertyName, item, rangeBrush);
            }

            // The handler locates the brush only through this property, and the property is
            // overwritten each time a brush is built for this range.
            item.NativeObject = rangeBrush;
            properties.Clear();
            // Removing before adding keeps this mapper instance from being attached twice.
            item.PropertyChanged -= Item_PropertyChanged;
            item.PropertyChanged += Item_PropertyChanged;

            return rangeBrush;
        }
        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Syncfusion.UI.Xaml.TreeMap.RangeBrush rangeBrush = (sender as Range).NativeObject as Syncfusion.UI.Xaml.TreeMap.RangeBrush;
            if (rangeBrush == null)
                return;
            OnRangeColorMappingPropertiesChanged(e.PropertyName, (sender as Range), rangeBrush);
        }

        /// <summary>
        /// Copies From, To, Color and LegendLabel by name. From and To are narrowed to float, and
        /// other names are ignored.
        /// </summary>
        public void OnRangeColorMappingPropertiesChanged(string propertyName, Range formItem, Syncfusion.UI.Xaml.TreeMap.RangeBrush nativeItem)
        {
            if (propertyName == Range.FromProperty.PropertyName)
            {
                nativeItem.From = (float)formItem.From;
            }
            else if (propertyName == Range.ToProperty.PropertyName)
            {
                nativeItem.To = (float)formItem.To;
            }
            else if (propertyName == Range.ColorProperty.PropertyName)
            {
                // Color channels in the 0 to 1 range are scaled by 255 and truncated to bytes.
                nativeItem.Color = Windows.UI.Color.FromArgb((byte)(formItem.Color.A * 255), (byte)(formItem.Color.R * 255), (byte)(formItem.Color.G * 255), (byte)(formItem.Color.B * 255));
            }
            else if (propertyName == Range.LegendLabelProperty.PropertyName)
            {
                nativeItem.LegendLabel = formItem.LegendLabel;
            }
        }
    }
}

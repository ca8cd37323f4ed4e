/*
 * Converts a form range color mapping into a native range brush mapping. RangeColorMapMapping
 * handles the mapping itself. When the ranges property is applied, it hands each form Range to
 * RangeBrushMapping, which builds one native RangeBrush from that range's bounds, color and legend
 * label. Both classes follow the same pattern: create a new native object, then apply each
 * property name returned by ObviTroRenderer.GetPropertiesChanged for the form type.
 */
using System;

namespace Syncfusion.ObviTro.XForms.WinPhone
{
    public class RangeColorMapMapping
    {
        public Syncfusion.UI.Xaml.TreeMap.RangeBrushColorMapping GetNativeRangeBrush(RangeColorMapping item)
        {
            Syncfusion.UI.Xaml.TreeMap.RangeBrushColorMapping rangeBrush = new Syncfusion.UI.Xaml.TreeMap.RangeBrushColorMapping();
            var propertis = ObviTroRenderer.GetPropertiesChanged(typeof(RangeColorMapping), rangeBrush);
            foreach (string propertyName in propertis)
            {
                OnRangeColorMappingPropertiesChanged(propertyName, item, rangeBrush);
            }
            propertis.Clear();

            return rangeBrush;
        }
        public void OnRangeColorMappingPropertiesChanged(string propertyName, RangeColorMapping formItem, Syncfusion.UI.Xaml.TreeMap.RangeBrushColorMapping nativeItem)
        {
            if (propertyName == RangeColorMapping.RangesProperty.PropertyName)
            {
                // The null check guards only the clear; existing brushes are dropped so that the
                // native list mirrors the form ranges in order.
                if (nativeItem.Brushes!=null)
                nativeItem.Brushes.Clear();
                foreach (var item in formItem.Ranges)
                {
                    var brushItem = new RangeBrushMapping();
                    // A new RangeBrushMapping converts each range, so every form range yields a
                    // new native brush.
                    nativeItem.Brushes.Add(brushItem.GetNativeRangeBrush(item));
                }
                
            }
        }
    }

    public class RangeBrushMapping
    {
        public Syncfusion.UI.Xaml.TreeMap.RangeBrush GetNativeRangeBrush(Range item)
        {
            Syncfusion.UI.Xaml.TreeMap.RangeBrush rangeBrush = new Syncfusion.UI.Xaml.TreeMap.RangeBrush();
            var propertis = ObviTroRenderer.GetPropertiesChanged(typeof(Range), rangeBrush);
            foreach (string propertyName in propertis)
            {
                OnRangeColorMappingPropertiesChanged(propertyName, item, rangeBrush);
            }
            propertis.Clear();

            return rangeBrush;
        }

        public void OnRangeColorMappingPropertiesChanged(string propertyName, Range formItem, Syncfusion.UI.Xaml.TreeMap.RangeBrush nativeItem)
        {
            if (propertyName == Range.FromProperty.PropertyName)
            {
                // The bounds are narrowed to float, so very large or very precise values lose
                // digits.
                nativeItem.From = (float)(double)formItem.From;
            }
            else if (propertyName == Range.ToProperty.PropertyName)
            {
                nativeItem.To = (float)(double)formItem.To;
            }
            else if (propertyName == Range.ColorProperty.PropertyName)
            {
                nativeItem.Color = System.Windows.Media.Color.FromArgb((byte)(formItem.Color.A * 255), (byte)(formItem.Color.R * 255), (byte)(formItem.Color.G * 255), (byte)(formItem.Color.B * 255));
            }
            else if (propertyName == Range.LegendLabelProperty.PropertyName)
            {
                // The label string is passed through unchanged.
                nativeItem.LegendLabel = formItem.LegendLabel;
            }
           
        }
    }
}

/*
 * Converts one Forms Range into a native SFRange carrying From, To, Color and LegendLabel, then
 * keeps it updated through the Forms range's PropertyChanged. RangeColorMapMapping calls it for
 * each entry when filling its native Ranges array.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace Syncfusion.ObviTro.XForms.iOS
{
    /// <summary>
    /// Class used to map Xamarin Forms Range with Syncfusion iOS Range.
    /// </summary>
    public class RangeMapping
    {
        /// <summary>
        /// Get Native Range Brush
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public Syncfusion.ObviTro.iOS.SFRange GetNativeRangeBrush(Range item)
        {
            var nativeRange = new Syncfusion.ObviTro.iOS.SFRange();
            // Every public property name of Range is replayed, so each of the four mapped values
            // is copied once.
            var list = ObviTroRenderer.GetPropertiesChanged(typeof(Range), nativeRange);

            foreach (var ite in list)
            {
                this.OnRangeColorMappingPropertiesChanged(ite, item, nativeRange);
            }

            // The native range is stored on the Forms range before subscribing so later changes
            // can find it.
            item.NativeObject = nativeRange;
            list.Clear();

            (item as INotifyPropertyChanged).PropertyChanged -= this.Item_PropertyChanged;
            (item as INotifyPropertyChanged).PropertyChanged += this.Item_PropertyChanged;

            return nativeRange;
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The conditional access lets a sender that is not a Range end at the null check
            // instead of throwing.
            var nativeRange = (sender as Range)?.NativeObject as Syncfusion.ObviTro.iOS.SFRange;

            if (nativeRange == null)
                return;

            this.OnRangeColorMappingPropertiesChanged(e.PropertyName, sender as Range, nativeRange);
        }


        public void OnRangeColorMappingPropertiesChanged(string propertyName, Range formItem, Syncfusion.ObviTro.iOS.SFRange nativeItem)
        {
            // From
            if (propertyName == Range.FromProperty.PropertyName)
            {
                // From and To are cast to nfloat with no range check, so nothing here stops From
                // from being greater than To.
                nativeItem.From = (nfloat)formItem.From;
            }
            // To
            else if (propertyName == Range.ToProperty.PropertyName)
            {
                nativeItem.To = (nfloat)formItem.To;
            }
            // Color
            else if (propertyName == Range.ColorProperty.PropertyName)
            {
                nativeItem.Color = UIKit.UIColor.FromRGB((nfloat)(float)formItem.Color.R, (nfloat)(float)formItem.Color.G, (nfloat)(float)formItem.Color.B);
            }
            else if (propertyName == Range.LegendLabelProperty.PropertyName)
            {
                // The label string is converted to NSString through the explicit string
                // conversion.
                nativeItem.LegendLabel = (Foundation.NSString)formItem.LegendLabel;
            }
        }
    }
}

/*
 * Builds a native range color mapping whose Ranges array is filled with native ranges made by
 * RangeMapping. Each nested range gets its own NativeObject and change listener, so an edit to one
 * range's values reaches its native counterpart directly. Replacing Ranges rebuilds the whole
 * array.
 */
using System;
using System.ComponentModel;
using Foundation;

namespace Syncfusion.ObviTro.XForms.iOS
{
    /// <summary>
    /// Class used to map Xamarin Forms RangeColorMapping with Syncfusion iOS RangeColorMapping.
    /// </summary>
    public class RangeColorMapMapping
    {
        /// <summary>
        /// Get Native Range Brush
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public Syncfusion.ObviTro.iOS.SFRangeColorMapping GetNativeRangeBrush(RangeColorMapping item)
        {
            var nativeRange = new Syncfusion.ObviTro.iOS.SFRangeColorMapping();
            // Every public property name of RangeColorMapping is replayed, but only Ranges is
            // acted on.
            var list = ObviTroRenderer.GetPropertiesChanged(typeof(RangeColorMapping), nativeRange);

            foreach (var ite in list)
            {
                this.OnRangeColorMappingPropertiesChanged(ite, item, nativeRange);
            }

            // Stored before subscribing so Item_PropertyChanged can reach the native mapping.
            item.NativeObject = nativeRange;
            list.Clear();

            (item as INotifyPropertyChanged).PropertyChanged -= this.Item_PropertyChanged;
            (item as INotifyPropertyChanged).PropertyChanged += this.Item_PropertyChanged;

            return nativeRange;
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var nativeRange = (sender as RangeColorMapping).NativeObject as Syncfusion.ObviTro.iOS.SFRangeColorMapping;

            if (nativeRange == null)
                return;

            this.OnRangeColorMappingPropertiesChanged(e.PropertyName, sender as RangeColorMapping, nativeRange);
        }


        public void OnRangeColorMappingPropertiesChanged(string propertyName, RangeColorMapping formItem, Syncfusion.ObviTro.iOS.SFRangeColorMapping nativeItem)
        {
            //Ranges
            if (propertyName == RangeColorMapping.RangesProperty.PropertyName)
            {
                // A new array replaces the old one rather than being cleared, so native ranges
                // built earlier are no longer held by this mapping.
                nativeItem.Ranges = new NSMutableArray();

                foreach (var range in formItem.Ranges)
                {
                    // A fresh RangeMapping per range builds the native range and subscribes to
                    // that Forms range's changes.
                    RangeMapping rangeMapping = new RangeMapping();
                    nativeItem.Ranges.Add(rangeMapping.GetNativeRangeBrush(range));
                }
            }
        }
    }
}

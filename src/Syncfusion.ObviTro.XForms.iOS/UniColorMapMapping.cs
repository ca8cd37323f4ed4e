/*
 * Creates a native single-color mapping from a Forms UniColorMapping and keeps its color current.
 * GetNativeuniColor replays the Forms property names, stores the result in NativeObject and
 * subscribes to changes. The handler sends each changed name back through
 * OnUniColorMappingPropertiesChanged, which copies only Color.
 */
using System;
using System.ComponentModel;

namespace Syncfusion.ObviTro.XForms.iOS
{
    /// <summary>
    /// Class used to map Xamarin Forms UniColorMapping with Syncfusion iOS UniColorMapping.
    /// </summary>
    public class UniColorMapMapping
    {
        /// <summary>
        /// Get Uni Color
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public Syncfusion.ObviTro.iOS.SFUniColorMapping GetNativeuniColor(UniColorMapping item)
        {
            Syncfusion.ObviTro.iOS.SFUniColorMapping nativeUniColor = new Syncfusion.ObviTro.iOS.SFUniColorMapping();

            // Every public property name of UniColorMapping is replayed; only Color matches.
            var list = ObviTroRenderer.GetPropertiesChanged(typeof(UniColorMapping), nativeUniColor);

            foreach (var ite in list)
            {
                this.OnUniColorMappingPropertiesChanged(ite, item, nativeUniColor);
            }

            // Stored before subscribing so the handler can reach the native mapping; the -= before
            // += avoids a second handler from this instance.
            item.NativeObject = nativeUniColor;
            list.Clear();

            (item as INotifyPropertyChanged).PropertyChanged -= this.Item_PropertyChanged;
            (item as INotifyPropertyChanged).PropertyChanged += this.Item_PropertyChanged;

            return nativeUniColor;
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var uniColorMapping = (sender as UniColorMapping).NativeObject as Syncfusion.ObviTro.iOS.SFUniColorMapping;

            // Mappings with no native object have their changes ignored.
            if (uniColorMapping == null)
                return;

            this.OnUniColorMappingPropertiesChanged(e.PropertyName, sender as UniColorMapping, uniColorMapping);
        }


        public void OnUniColorMappingPropertiesChanged(string propertyName, UniColorMapping formItem, Syncfusion.ObviTro.iOS.SFUniColorMapping nativeItem)
        {
            // Color
            if (propertyName == UniColorMapping.ColorProperty.PropertyName)
            {
                // Only R, G and B are passed, each in 0–1, so a Forms (1, 1, 0) becomes FromRGB(1,
                // 1, 0).
                nativeItem.Color = UIKit.UIColor.FromRGB((nfloat)(float)formItem.Color.R, (nfloat)(float)formItem.Color.G, (nfloat)(float)formItem.Color.B);
            }
        }
    }
}

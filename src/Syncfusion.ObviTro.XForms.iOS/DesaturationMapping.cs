/*
 * Builds a native desaturation color mapping from a Forms one and keeps it updated.
 * GetDesaturationColor replays every property name of the Forms type through the shared switch
 * method, stores the native object on the Forms item, then listens for later changes. The listener
 * finds the native object through NativeObject and feeds the changed name into the same switch.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace Syncfusion.ObviTro.XForms.iOS
{
    /// <summary>
    /// Class used to map Xamarin Forms DesaturationColorMapping with Syncfusion iOS DesaturationColorMapping.
    /// </summary>
    public class DesaturationMapping
    {
        /// <summary>
        /// Get Desaturation Color
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public Syncfusion.ObviTro.iOS.SFDesaturationColorMapping GetDesaturationColor(DesaturationColorMapping item)
        {
            var nativeDesaturation = new Syncfusion.ObviTro.iOS.SFDesaturationColorMapping();
            // The list holds every public property name of DesaturationColorMapping, so the switch
            // below copies each mapped value once; names it does not match fall through untouched.
            var list = ObviTroRenderer.GetPropertiesChanged(typeof(DesaturationColorMapping), nativeDesaturation);

            foreach (var ite in list)
            {
                this.OnDesaturationColorMappingPropertiesChanged(ite, item, nativeDesaturation);
            }

            // NativeObject is set before subscribing so the handler can find the native object on
            // the first change; the -= before += keeps this mapper instance from being attached
            // twice.
            item.NativeObject = nativeDesaturation;
            list.Clear();

            (item as INotifyPropertyChanged).PropertyChanged -= this.Item_PropertyChanged;
            (item as INotifyPropertyChanged).PropertyChanged += this.Item_PropertyChanged;

            return nativeDesaturation;

        }

        #region Private
        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var nativeDesaturation = (sender as DesaturationColorMapping).NativeObject as Syncfusion.ObviTro.iOS.SFDesaturationColorMapping;

            // A Forms item whose NativeObject is not an SFDesaturationColorMapping has its changes
            // ignored.
            if (nativeDesaturation == null)
                return;

            this.OnDesaturationColorMappingPropertiesChanged(e.PropertyName, sender as DesaturationColorMapping, nativeDesaturation);
        }


        public void OnDesaturationColorMappingPropertiesChanged(string propertyName, DesaturationColorMapping formItem, Syncfusion.ObviTro.iOS.SFDesaturationColorMapping nativeItem)
        {
            // From
            if (propertyName == DesaturationColorMapping.FromProperty.PropertyName)
            {
                nativeItem.From = (nfloat)formItem.From;
            }
            // To
            else if (propertyName == DesaturationColorMapping.ToProperty.PropertyName)
            {
                nativeItem.To = (nfloat)formItem.To;
            }
            // Color
            else if (propertyName == Range.ColorProperty.PropertyName)
            {
                // Color is matched by the name held in Range.ColorProperty. Only red, green and
                // blue, each in the 0–1 range, are passed, so a Forms color of (1, 0, 0) becomes
                // FromRGB(1, 0, 0).
                nativeItem.Color = UIKit.UIColor.FromRGB((nfloat)(float)formItem.Color.R, (nfloat)(float)formItem.Color.G, (nfloat)(float)formItem.Color.B);
            }
        }
        #endregion
    }
}

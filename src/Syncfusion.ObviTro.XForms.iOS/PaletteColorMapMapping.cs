/*
 * Creates a native palette color mapping from a Forms PaletteColorMapping and mirrors later
 * changes. The initial replay and the change handler both go through
 * OnPaletteColorMappingPropertiesChanged, which acts only on the Colors property name.
 */
using System;
using System.ComponentModel;

namespace Syncfusion.ObviTro.XForms.iOS
{
    /// <summary>
    /// Class used to map Xamarin Forms PaletteColorMapping with Syncfusion iOS PaletteColorMapping.
    /// </summary>
    public class PaletteColorMapMapping
    {
        /// <summary>
        /// Get Palette Colors
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public Syncfusion.ObviTro.iOS.SFPaletteColorMapping GetPaletteColors(PaletteColorMapping item)
        {
            var nativePalette = new Syncfusion.ObviTro.iOS.SFPaletteColorMapping();
            var list = ObviTroRenderer.GetPropertiesChanged(typeof(PaletteColorMapping), nativePalette);

            foreach (var ite in list)
            {
                this.OnPaletteColorMappingPropertiesChanged(ite, item, nativePalette);
            }

            // Stored before subscribing so the handler can find the native palette; the -= before
            // += avoids a second handler from this instance.
            item.NativeObject = nativePalette;
            list.Clear();

            (item as INotifyPropertyChanged).PropertyChanged -= this.Item_PropertyChanged;
            (item as INotifyPropertyChanged).PropertyChanged += this.Item_PropertyChanged;

            return nativePalette;
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var nativePalatte = (sender as PaletteColorMapping).NativeObject as Syncfusion.ObviTro.iOS.SFPaletteColorMapping;

            // Items with no native palette attached have their changes ignored.
            if (nativePalatte == null)
                return;

            this.OnPaletteColorMappingPropertiesChanged(e.PropertyName, sender as PaletteColorMapping, nativePalatte);
        }


        public void OnPaletteColorMappingPropertiesChanged(string propertyName, PaletteColorMapping formItem, Syncfusion.ObviTro.iOS.SFPaletteColorMapping nativeItem)
        {
            // Colors
            if (propertyName == PaletteColorMapping.ColorsProperty.PropertyName)
            {
                // The native array is emptied and refilled in place, keeping the Forms order; an
                // empty Forms list leaves it empty.
                nativeItem.Colors.RemoveAllObjects();
                foreach (var color in formItem.Colors)
                {
                    // Each Forms color becomes an RGB UIColor from its 0–1 components, so a Forms
                    // color of (0, 0.5, 1) gives FromRGB(0, 0.5, 1).
                    nativeItem.Colors.Add(UIKit.UIColor.FromRGB((nfloat)(float)color.R, (nfloat)(float)color.G, (nfloat)(float)color.B));
                }
            }
        }
    }
}

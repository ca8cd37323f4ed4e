/*
 * Builds a native tree map legend from forms legend settings and forwards later changes to it.
 * GetNativeLegend creates the native legend and replays the property names from
 * ObviTroRenderer.GetPropertiesChanged through OnLegendPropertiesChanged. It then records the
 * legend in NativeObject and subscribes to PropertyChanged. The handler looks up NativeObject on
 * each change and calls the same sync method, so the initial pass and later updates share one set
 * of rules.
 */
using System.Linq;
using System.Collections.Generic;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using System.ComponentModel;
namespace Syncfusion.ObviTro.XForms.UWP
{
    /// <summary>
    /// Representing a class the Legend mapping
    /// </summary>
    public class LegendMapping
    {
        /// <summary>
        /// Specific to native object of legend settings
        /// </summary>
        /// <param name="legendSettings">represents legend settings item</param>
        public Syncfusion.UI.Xaml.TreeMap.TreeMapLegend GetNativeLegend(LegendSettings legendSettings)
        {
            Syncfusion.UI.Xaml.TreeMap.TreeMapLegend nativeLegend = new Syncfusion.UI.Xaml.TreeMap.TreeMapLegend();

            // Each name in the returned list is pushed through the sync method, and the list is
            // cleared afterwards.
            System.Collections.Generic.List<string> properties = ObviTroRenderer.GetPropertiesChanged(typeof(LegendSettings), nativeLegend);
            foreach (string propertyName in properties)
            {
                OnLegendPropertiesChanged(propertyName, legendSettings, nativeLegend);
            }

            // LegendSettings_PropertyChanged depends on this link to find the native legend.
            legendSettings.NativeObject = nativeLegend;
            properties.Clear();
            // Removing before adding stops this mapper instance from handling the same event
            // twice.
            legendSettings.PropertyChanged -= LegendSettings_PropertyChanged;
            legendSettings.PropertyChanged += LegendSettings_PropertyChanged;

            return nativeLegend;
        }
        
        private void LegendSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Syncfusion.UI.Xaml.TreeMap.TreeMapLegend nativeLegend = (sender as LegendSettings).NativeObject as Syncfusion.UI.Xaml.TreeMap.TreeMapLegend;
            // A missing native legend, or one of another type, makes the update a no-op.
            if (nativeLegend == null)
                return;
            OnLegendPropertiesChanged(e.PropertyName, (sender as LegendSettings), nativeLegend);
        }

        /// <summary>
        /// This method is used to sync properties from form legend to native legend
        /// </summary>
        /// <param name="propertyName">Name of the property</param>
        /// <param name="formLegend">Legend in xform</param>
        /// <param name="nativeLegend">Legend in platform</param>
        public void OnLegendPropertiesChanged(string propertyName, LegendSettings formLegend, Syncfusion.UI.Xaml.TreeMap.TreeMapLegend nativeLegend)
        {
            // A single Size change sets both the native height and width, so the two always come
            // from the same forms value.
            if (propertyName == LegendSettings.SizeProperty.PropertyName)
            {
                nativeLegend.Height = formLegend.Size.Height;
                nativeLegend.Width = formLegend.Size.Width;
            }
            else if (propertyName == LegendSettings.IconSizeProperty.PropertyName)
            {
                nativeLegend.LegendIconHeight = formLegend.IconSize.Height;
                nativeLegend.LegendIconWidth = formLegend.IconSize.Width;
            }
            else if (propertyName == LegendSettings.LegendPositionProperty.PropertyName)
            {
                // Each forms position maps to the native position with the same name. Any other
                // value leaves the native position as it was.
                if (formLegend.LegendPosition == LegendPositions.Bottom)
                {
                    nativeLegend.LegendPosition = Syncfusion.UI.Xaml.TreeMap.TreeMapLegendPosition.Bottom;
                }
                else if (formLegend.LegendPosition == LegendPositions.Top)
                {
                    nativeLegend.LegendPosition = Syncfusion.UI.Xaml.TreeMap.TreeMapLegendPosition.Top;
                }
                else if (formLegend.LegendPosition == LegendPositions.Left)
                {
                    nativeLegend.LegendPosition = Syncfusion.UI.Xaml.TreeMap.TreeMapLegendPosition.Left;
                }
                else if (formLegend.LegendPosition == LegendPositions.Right)
                {
                    nativeLegend.LegendPosition = Syncfusion.UI.Xaml.TreeMap.TreeMapLegendPosition.Right;
                }
            }
        }
    }
}

/*
 * Copies two Forms level properties, header height and label visibility, onto the matching native
 * level, one property name per call; other names change nothing.
 */
using Xamarin.Forms.Platform.UWP;
using Xamarin.Forms;

namespace Syncfusion.ObviTro.XForms.UWP
{
    /// <summary>
    /// Tree map level rendering
    /// </summary>
    public class TreeMapLevelMapping
    {
        /// <summary>
        /// tree map changes
        /// </summary>
        public static void OnTreeMapLevelPropertiesChanged(string propertyName, TreeMapLevel formLevel, Syncfusion.UI.Xaml.TreeMap.TreeMapLevel nativeLevel)
        {
            if(propertyName == TreeMapLevel.HeaderHeightProperty.PropertyName)
            {
                // Header height is copied only while headers are shown; otherwise the native
                // height stays as it was.
                if(formLevel.ShowHeader)
                {
                    // The Forms double is narrowed to float for the native level.
                    nativeLevel.HeaderHeight = (float)formLevel.HeaderHeight;
                }
            }
            else if(propertyName == TreeMapLevel.ShowLabelsProperty.PropertyName)
            {
                nativeLevel.ShowLabels = formLevel.ShowLabels;
            }
        }
    }
}

/*
 * Copies one changed Forms tree map level property onto its native level, matched by property
 * name; names not listed here are ignored.
 */
using Syncfusion.ObviTro.iOS;
using System;
using UIKit;

namespace Syncfusion.ObviTro.XForms.iOS
{
    public class TreeMapLevelMapping
    {
        #region method declarations
        public static void OnTreeMapLevelPropertiesChanged(string propertyName, TreeMapLevel formLevel, ObviTroLevel nativeLevel)
        {
            if (propertyName == TreeMapLevel.HeaderHeightProperty.PropertyName)
            {
                // The header height is copied only while ShowHeader is true, and turning
                // ShowHeader on later does not copy a height that was set earlier.
                if (formLevel.ShowHeader)
                    nativeLevel.HeaderHeight = (nfloat)formLevel.HeaderHeight;
            }
            else if(propertyName == TreeMapLevel.ShowLabelsProperty.PropertyName)
            {
                nativeLevel.ShowLabels = formLevel.ShowLabels;
            }
            else if(propertyName == TreeMapLevel.LabelPathProperty.PropertyName)
            {
                nativeLevel.LabelPath =(Foundation.NSString)formLevel.LabelPath;
            }
            else if(propertyName==TreeMapLevel.ShowHeaderProperty.PropertyName)
            {
                nativeLevel.ShowHeader=formLevel.ShowHeader;
            }
        }
        #endregion
    }
}

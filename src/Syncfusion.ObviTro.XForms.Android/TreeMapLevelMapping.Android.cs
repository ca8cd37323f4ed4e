using Com.Syncfusion.Treemap;

namespace Syncfusion.ObviTro.XForms.Android
{
    /// <summary>
    /// Defines the tremap level mapping for flat type.
    /// </summary>
    public class TreeMapLevelMapping
    {
        /// <summary>
        /// Level changed properties are updated here.
        /// </summary>
        /// <param name="propertyName">Changed property.</param>
        /// <param name="formLevel">Form flat level.</param>
        /// <param name="nativeLevel">native flat level.</param>
        public static void OnTreeMapLevelPropertiesChanged(string propertyName, TreeMapLevel formLevel, Com.Syncfusion.Treemap.TreeMapLevel nativeLevel)
        {
            if (propertyName == TreeMapLevel.HeaderHeightProperty.PropertyName)
            {
                // Height is copied only while the header is shown; a height set while it is hidden
                // is applied when the header is turned on.
                if (formLevel.ShowHeader)
                    nativeLevel.HeaderHeight = (double)((float)formLevel.HeaderHeight);
            }
            else if (propertyName == TreeMapLevel.ShowLabelsProperty.PropertyName)
            {
                nativeLevel.ShowLabels = formLevel.ShowLabels;
            }
            else if (propertyName == TreeMapLevel.LabelPathProperty.PropertyName)
            {
                nativeLevel.LabelPath = formLevel.LabelPath;
            }
            else if (propertyName == TreeMapLevel.ShowHeaderProperty.PropertyName)
            {
                nativeLevel.ShowHeader = formLevel.ShowHeader;
                if (formLevel.ShowHeader)
                    nativeLevel.HeaderHeight = (double)((float)formLevel.HeaderHeight);
            }
            else if (propertyName == TreeMapLevel.HeaderStyleProperty.PropertyName)
            {
                // A new native style is built per change, replacing the previous header style.
                var style = new StyleMapping();
                nativeLevel.HeaderStyle = style.GetNativeStyle(formLevel.HeaderStyle);
            }
        }
    }
}

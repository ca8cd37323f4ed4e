/*
 * Maps the cross-platform leaf item settings onto one native LeafItemSetting object and keeps it
 * updated as the form settings change. The native object is created once with the mapping
 * instance, so every GetNativeLevel call on the same instance returns that same object, refilled
 * from whichever form settings are passed. Initial values and later PropertyChanged events both go
 * through OnLeafLevelPropertiesChanged.
 */
using Com.Syncfusion.Treemap.Enums;
using System.ComponentModel;
using Com.Syncfusion.Treemap;

namespace Syncfusion.ObviTro.XForms.Android
{
    /// <summary>
    /// Defines the TreeMap leaf item mapping.
    /// </summary>
    public class TreeMapLeafItemsMapping
    {
        /// <summary>
        /// Created once per mapping instance and never replaced, so a second form settings object
        /// given to GetNativeLevel is linked to this same native object.
        /// </summary>
        Com.Syncfusion.Treemap.LeafItemSetting nativeLevel = new LeafItemSetting();

        /// <summary>
        /// Returns the leaf level presseting for the native object.
        /// </summary>
        /// <param name="level">Form level to be mapped.</param>
        public Com.Syncfusion.Treemap.LeafItemSetting GetNativeLevel(LeafItemSettings level)
        { 
            var changedProperties = ObviTroRenderer.GetPropertiesChanged(typeof(LeafItemSettings), nativeLevel);
            foreach (string PropertyName in changedProperties)
                OnLeafLevelPropertiesChanged(PropertyName, level, nativeLevel);
            // Level_PropertyChanged finds its target through NativeObject, so this link is set
            // before the handler is attached.
            level.NativeObject = nativeLevel;
            changedProperties.Clear();
            // Detaching first avoids a second handler when the same settings object is mapped
            // again.
            level.PropertyChanged -= Level_PropertyChanged;
            level.PropertyChanged += Level_PropertyChanged;
            return nativeLevel;
        }

        private void Level_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var nativeLevel = (sender as LeafItemSettings).NativeObject as Com.Syncfusion.Treemap.LeafItemSetting;
            // Changes arriving for settings without a native LeafItemSetting are ignored.
            if (nativeLevel == null)
                return;
            OnLeafLevelPropertiesChanged(e.PropertyName, sender as LeafItemSettings, nativeLevel);
        }

        /// <summary>
        /// The Leaf level properties gets changed here.
        /// </summary>
        /// <param name="propertyName">changed property.</param>
        /// <param name="formLevel">form leaf level.</param>
        /// <param name="nativeLevel">native leaf level.</param>
        public void OnLeafLevelPropertiesChanged(string propertyName, LeafItemSettings formLevel, Com.Syncfusion.Treemap.LeafItemSetting nativeLevel)
        {
            if (propertyName == LeafItemSettings.ShowLabelsProperty.PropertyName)
            {
                nativeLevel.ShowLabels = formLevel.ShowLabels;
            }
            else if (propertyName == LeafItemSettings.LabelPathProperty.PropertyName)
            {
                nativeLevel.LabelPath = formLevel.LabelPath;
            }
            else if (propertyName == LeafItemSettings.BorderColorProperty.PropertyName)
            {
                // Form border color and width map to the native stroke color and stroke width. The
                // color is converted for Android and cast to int.
                nativeLevel.StrokeColor = (int)ObviTroRenderer.GetAndroidColor(formLevel.BorderColor);
            }
            else if (propertyName == LeafItemSettings.GapProperty.PropertyName)
            {
                // Gap and border width pass through float before the native double, so precision
                // beyond single is lost.
                nativeLevel.Gap = (double)((float)formLevel.Gap);
            }
            else if (propertyName == LeafItemSettings.BorderWidthProperty.PropertyName)
            {
                nativeLevel.StrokeWidth = (double)((float)formLevel.BorderWidth);
            }
            else if (propertyName == LeafItemSettings.LabelStyleProperty.PropertyName)
            {
                // A fresh StyleMapping builds a new native label style each time this property
                // changes.
                var style = new StyleMapping();
                nativeLevel.LabelStyle = style.GetNativeStyle(formLevel.LabelStyle);
            }
            else if (propertyName == LeafItemSettings.OverflowModeProperty.PropertyName)
            {
                // Any overflow mode other than Hide or Wrap becomes Trim on the native side.
                if (formLevel.OverflowMode==LabelOverflowMode.Hide)
                    nativeLevel.OverflowMode = Com.Syncfusion.Treemap.LabelOverflowMode.Hide;
                else if (formLevel.OverflowMode == LabelOverflowMode.Wrap)
                    nativeLevel.OverflowMode = Com.Syncfusion.Treemap.LabelOverflowMode.Wrap;
                else
                    nativeLevel.OverflowMode = Com.Syncfusion.Treemap.LabelOverflowMode.Trim;

            }
        }
    }
}

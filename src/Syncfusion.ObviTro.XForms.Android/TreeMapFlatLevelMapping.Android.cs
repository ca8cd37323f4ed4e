/*
 * Creates an Android treemap flat level from a Forms flat level and keeps the two in step.
 * GetNativeLevel builds the native level and passes each property name from
 * ObviTroRenderer.GetPropertiesChanged through OnTreeMapFlatLevelPropertiesChanged. It then stores
 * the native level in the Forms level's NativeObject and subscribes to PropertyChanged, so later
 * changes take the same path. Names that are not flat-level group settings are handed on to
 * TreeMapLevelMapping.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Syncfusion.ObviTro.XForms.Android
{
    /// <summary>
    /// Defines the flat level mapping: a Forms flat level becomes a native flat level that follows its changes.
    /// </summary>
    public class TreeMapFlatLevelMapping
    {
        public Com.Syncfusion.Treemap.TreeMapFlatLevel GetNativeLevel(TreeMapFlatLevel level)
        {
            var nativeLevel = new Com.Syncfusion.Treemap.TreeMapFlatLevel();
            // Each listed name goes through the same handler that serves live changes, so initial
            // and later values are copied the same way.
            List<string> changedProperties = ObviTroRenderer.GetPropertiesChanged(typeof(TreeMapFlatLevel), nativeLevel);
            foreach (string propertyName in changedProperties)
                OnTreeMapFlatLevelPropertiesChanged(propertyName, level, nativeLevel);
            // NativeObject must be set before subscribing, because Level_PropertyChanged reads the
            // native level from it and ignores changes while it is null.
            level.NativeObject = nativeLevel;
            changedProperties.Clear();
            // Removing the handler before adding it leaves exactly one subscription when the same
            // Forms level is mapped again; otherwise every change would be applied once per call.
            level.PropertyChanged -= Level_PropertyChanged;
            level.PropertyChanged += Level_PropertyChanged;
            return nativeLevel;
        }

        private void Level_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var nativeLevel = (sender as TreeMapFlatLevel).NativeObject as Com.Syncfusion.Treemap.TreeMapFlatLevel;
            // Changes raised before GetNativeLevel has stored a native flat level are dropped.
            if (nativeLevel == null)
                return;
            OnTreeMapFlatLevelPropertiesChanged(e.PropertyName, sender as TreeMapFlatLevel, nativeLevel);
        }

        /// <summary>
        /// Copies one property, chosen by name, from the Forms level to the native level. Colors go
        /// through GetAndroidColor and are cast to int, and the Forms border settings land on the
        /// native stroke color and width.
        /// </summary>
        public static void OnTreeMapFlatLevelPropertiesChanged(string propertyName, TreeMapFlatLevel formLevel, Com.Syncfusion.Treemap.TreeMapFlatLevel nativeLevel)
        {
            if (propertyName == TreeMapFlatLevel.GroupPathProperty.PropertyName)
            {
                nativeLevel.GroupPath = formLevel.GroupPath;
            }
            else if (propertyName == TreeMapFlatLevel.GroupGapProperty.PropertyName)
            {
                nativeLevel.GroupGap = formLevel.GroupGap;
            }
            else if (propertyName == TreeMapFlatLevel.GroupBorderColorProperty.PropertyName)
            {
                nativeLevel.GroupStrokeColor = (int)ObviTroRenderer.GetAndroidColor(formLevel.GroupBorderColor);
            }
            else if (propertyName == TreeMapFlatLevel.GroupBackgroundProperty.PropertyName)
            {
                nativeLevel.GroupBackgroundColor = (int)ObviTroRenderer.GetAndroidColor(formLevel.GroupBackground);
            }
            else if (propertyName == TreeMapFlatLevel.GroupPaddingProperty.PropertyName)
            {
                nativeLevel.GroupPadding = formLevel.GroupPadding;
            }
            else if (propertyName == TreeMapFlatLevel.GroupBorderThicknessProperty.PropertyName)
            {
                nativeLevel.GroupStrokeWidth = formLevel.GroupBorderThickness;
            }
            else
            {
                // Every other name, including the properties shared by all levels, goes to the
                // general level mapping.
                TreeMapLevelMapping.OnTreeMapLevelPropertiesChanged(propertyName, formLevel, nativeLevel);
            }
        }
    }
}

/*
 * Converts a cross-platform hierarchical treemap level into the Android treemap level and keeps
 * the two in step afterwards. GetNativeLevel builds the native object and applies each property
 * name from ObviTroRenderer.GetPropertiesChanged through the shared dispatch method. It then
 * records the native object on the form level and listens for later PropertyChanged events, which
 * find their target again through NativeObject.
 */
using System.Collections.Generic;
using Com.Syncfusion.Treemap.Enums;
using Com.Syncfusion.Treemap;
using System.ComponentModel;

namespace Syncfusion.ObviTro.XForms.Android
{
    /// <summary>
    /// Defines the tremap level mapping for hierarchical levels
    /// </summary>
    public class TreeMapHierarchicalLevelMapping
    {
        /// <summary>
        /// Gets the native hierarchical level object
        /// </summary>
        /// <param name="level">Represents the cross platform form level.</param>
        public Com.Syncfusion.Treemap.TreeMapHierarchicalLevel GetNativeLevel(TreeMapHierarchicalLevel level)
        {
            Com.Syncfusion.Treemap.TreeMapHierarchicalLevel nativeLevel = new Com.Syncfusion.Treemap.TreeMapHierarchicalLevel();
            // Each returned name goes through the same dispatch used for live changes, so initial
            // values and later edits are copied by one code path.
            List<string> changedProperties = ObviTroRenderer.GetPropertiesChanged(typeof(TreeMapHierarchicalLevel), nativeLevel);
            foreach (string PropertyName in changedProperties)
                OnTreeMapHierarchicalLevelPropertiesChanged(PropertyName, level, nativeLevel);
            // Level_PropertyChanged reads NativeObject to find its target, so this link is set
            // before the handler is attached below.
            level.NativeObject = nativeLevel;
            changedProperties.Clear();
            // Detaching first keeps one handler per level if GetNativeLevel runs again for the
            // same level, so a change is not applied twice.
            level.PropertyChanged -= Level_PropertyChanged;
            level.PropertyChanged += Level_PropertyChanged;
            return nativeLevel;
        }

        private void Level_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var nativeLevel = (sender as TreeMapHierarchicalLevel).NativeObject as Com.Syncfusion.Treemap.TreeMapHierarchicalLevel;
            if (nativeLevel == null)
                return;
            OnTreeMapHierarchicalLevelPropertiesChanged(e.PropertyName, sender as TreeMapHierarchicalLevel, nativeLevel);
        }

        /// <summary>
        /// Copies one named property from the form level onto the native level; names that match no
        /// branch leave it untouched. Show labels, show header and header style are matched on
        /// TreeMapLevel property names.
        /// </summary>
        public static void OnTreeMapHierarchicalLevelPropertiesChanged(string propertyName, TreeMapHierarchicalLevel formLevel, Com.Syncfusion.Treemap.TreeMapHierarchicalLevel nativeLevel)
        {
            if (propertyName == TreeMapHierarchicalLevel.HeaderHeightProperty.PropertyName)
            {
                    // Numeric values pass through float before reaching the native double
                    // property, so any precision beyond single is dropped.
                    nativeLevel.HeaderHeight = (double)((float)(formLevel).HeaderHeight);
            }
            else if (propertyName == TreeMapHierarchicalLevel.ChildGapProperty.PropertyName)
            {
                nativeLevel.ChildGap = (double)((float)formLevel.ChildGap);
            }
            else if(propertyName== TreeMapLevel.ShowLabelsProperty.PropertyName)
            {
                nativeLevel.ShowLabels = formLevel.ShowLabels;
            }
            else if (propertyName == TreeMapHierarchicalLevel.ChildPathProperty.PropertyName)
            {
                nativeLevel.ChildPath = formLevel.ChildPath;
            }
            else if (propertyName == TreeMapHierarchicalLevel.ChildBackgroundProperty.PropertyName)
            {
                // Colors are converted to the Android representation and cast to int for the
                // native setter.
                nativeLevel.ChildBackgroundColor = (int)ObviTroRenderer.GetAndroidColor(formLevel.ChildBackground);
            }
            else if (propertyName == TreeMapHierarchicalLevel.ChildBorderColorProperty.PropertyName)
            {
                nativeLevel.ChildStrokeColor = (int)ObviTroRenderer.GetAndroidColor(formLevel.ChildBorderColor);
            }
            else if (propertyName == TreeMapHierarchicalLevel.ChildBorderThicknessProperty.PropertyName)
            {
                nativeLevel.ChildStrokeWidth = (double)((float)(formLevel.ChildBorderThickness));
            }
            else if (propertyName == TreeMapHierarchicalLevel.ChildPaddingProperty.PropertyName)
            {
                nativeLevel.ChildPadding = (double)((float)formLevel.ChildPadding);
            }
            else if(propertyName== TreeMapLevel.ShowHeaderProperty.PropertyName)
            {
                nativeLevel.ShowHeader = formLevel.ShowHeader;
            }
            else if (propertyName == TreeMapLevel.HeaderStyleProperty.PropertyName)
            {
                var style = new StyleMapping();
                // A new StyleMapping is created on every change, and its result replaces the
                // native header style as a whole.
                nativeLevel.HeaderStyle= style.GetNativeStyle(formLevel.HeaderStyle);
            }
        }
    }
}

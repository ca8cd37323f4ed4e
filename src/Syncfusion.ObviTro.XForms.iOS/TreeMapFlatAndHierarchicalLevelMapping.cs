/*
 * Maps Forms flat and hierarchical treemap levels onto their native counterparts. Both classes
 * follow the same path: GetNativeLevel builds the native level, replays every public property name
 * of the Forms level type through a static switch method, stores the result in NativeObject and
 * subscribes to PropertyChanged. The handler recovers the native level from NativeObject and sends
 * the changed name through the same switch. Header height is tied to ShowHeader, so the height is
 * written only while headers are shown.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace Syncfusion.ObviTro.XForms.iOS
{
    /// <summary>
    /// Class used to map Xamarin Forms TreeMapFlatLevel with Syncfusion iOS TreeMapFlatLevel.
    /// </summary>
    public class TreeMapFlatLevelMapping
    {
        /// <summary>
        /// Get iOS TreeMapFlatLevel from TreeMapFlatLevel
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public Syncfusion.ObviTro.iOS.ObviTroFlatLevel GetNativeLevel(TreeMapFlatLevel level)
        {
            var nativeLevel = new Syncfusion.ObviTro.iOS.ObviTroFlatLevel();
            // The order of the names is not fixed, so HeaderHeight may come before or after
            // ShowHeader. Both branches below write the height when headers are shown, so the
            // result is the same either way.
            var list = ObviTroRenderer.GetPropertiesChanged(typeof(TreeMapFlatLevel), nativeLevel);

            foreach(var item in list)
            {
                OnTreeMapFlatLevelPropertiesChanged(item, level, nativeLevel);
            }
        
            // Set before subscribing so Level_PropertyChanged can find the native level; the -=
            // before += keeps this instance from being attached twice.
            level.NativeObject = nativeLevel;
            list.Clear();
            (level as INotifyPropertyChanged).PropertyChanged -= this.Level_PropertyChanged;
            (level as INotifyPropertyChanged).PropertyChanged += this.Level_PropertyChanged;

            return nativeLevel;
        }

        private void Level_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Levels without a native flat level have their changes ignored.
            var nativeLevel = (sender as TreeMapFlatLevel).NativeObject as Syncfusion.ObviTro.iOS.ObviTroFlatLevel;

            if (nativeLevel == null)
                return;

            OnTreeMapFlatLevelPropertiesChanged(e.PropertyName, sender as TreeMapFlatLevel, nativeLevel);
        }

        /// <summary>
        /// Static, so it needs no mapper instance. Each name sets at most one native property,
        /// apart from ShowHeader, which may also set the height; names not listed here are ignored.
        /// </summary>
        public static void OnTreeMapFlatLevelPropertiesChanged(string propertyName, TreeMapFlatLevel formLevel, Syncfusion.ObviTro.iOS.ObviTroFlatLevel nativeLevel)
        {
            // HeaderHeight
            if (propertyName == TreeMapLevel.HeaderHeightProperty.PropertyName)
            {
                // HeaderHeight is copied only while ShowHeader is true; turning ShowHeader on
                // sends the height.
                if (formLevel.ShowHeader)
                    nativeLevel.HeaderHeight = (nfloat)(float)formLevel.HeaderHeight;
            }
            // GroupGap
            else if (propertyName == TreeMapFlatLevel.GroupGapProperty.PropertyName)
            {
                // GroupGap is cast from the Forms numeric value to nfloat without bounds checks.
                nativeLevel.GroupGap = (nfloat)formLevel.GroupGap;
            }
            // ShowLabels
            else if (propertyName == TreeMapLevel.ShowLabelsProperty.PropertyName)
            {
                    nativeLevel.ShowLabels = formLevel.ShowLabels;
            }
            // GroupPath
            else if (propertyName == TreeMapFlatLevel.GroupPathProperty.PropertyName)
            {
                // GroupPath is passed as an NSString through the explicit string conversion.
                nativeLevel.GroupPath = (Foundation.NSString)formLevel.GroupPath;
            }
            // GroupBackground
            else if (propertyName == TreeMapFlatLevel.GroupBackgroundProperty.PropertyName)
            {
                // Background and border colors are rebuilt from R, G and B only, each in 0–1, so a
                // Forms gray of (0.5, 0.5, 0.5) becomes FromRGB(0.5, 0.5, 0.5).
                nativeLevel.GroupBackground = UIKit.UIColor.FromRGB((nfloat)(float)formLevel.GroupBackground.R, (nfloat)(float)formLevel.GroupBackground.G, (nfloat)(float)formLevel.GroupBackground.B);
            }
            // GroupBorderColor
            else if (propertyName == TreeMapFlatLevel.GroupBorderColorProperty.PropertyName)
            {
                nativeLevel.GroupBorderColor = UIKit.UIColor.FromRGB((nfloat)(float)formLevel.GroupBorderColor.R, (nfloat)(float)formLevel.GroupBorderColor.G, (nfloat)(float)formLevel.GroupBorderColor.B);
            }
            // GroupBorderThickness
            else if (propertyName == TreeMapFlatLevel.GroupBorderThicknessProperty.PropertyName)
            {
                // The Forms GroupBorderThickness is written to the native GroupBorderWidth.
                nativeLevel.GroupBorderWidth = (nfloat)formLevel.GroupBorderThickness;
            }
            // GroupPadding
            else if (propertyName == TreeMapFlatLevel.GroupPaddingProperty.PropertyName)
            {
                nativeLevel.GroupPadding = (nfloat)formLevel.GroupPadding;
            }
            // ShowHeader
            else if (propertyName == TreeMapLevel.ShowHeaderProperty.PropertyName)
            {
                // Turning ShowHeader off leaves the last height on the native level. Turning it on
                // with HeaderHeight 30 writes 30, even if that height was set while headers were
                // hidden.
                nativeLevel.ShowHeader = formLevel.ShowHeader;
                if (formLevel.ShowHeader)
                    nativeLevel.HeaderHeight = (nfloat)(float)formLevel.HeaderHeight;
            }
            // HeaderStyle
            else if (propertyName == TreeMapLevel.HeaderStyleProperty.PropertyName)
            {
                StyleMapping styleMap = new StyleMapping();
                // Each HeaderStyle change builds a new native text style through StyleMapping,
                // replacing the previous one.
                nativeLevel.HeaderStyle = styleMap.GetNativeTextStyle(formLevel.HeaderStyle);
            }
        }
    }

    /// <summary>
    /// Class used to map Xamarin Forms TreeMapHierarchicalLevel with Syncfusion iOS TreeMapHierarchicalLevel.
    /// </summary>
    public class TreeMapHierarchicalLevelMapping
    {
        /// <summary>
        /// Get iOS TreeMapHierarchicalLevel from TreeMapHierarchicalLevel
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public Syncfusion.ObviTro.iOS.ObviTroHierarchicalLevel GetNativeLevel(TreeMapHierarchicalLevel level)
        {
            // Same replay as the flat level, over the hierarchical level's public property names,
            // so header height again works in either order.
            var nativeLevel = new Syncfusion.ObviTro.iOS.ObviTroHierarchicalLevel();
            var list = ObviTroRenderer.GetPropertiesChanged(typeof(TreeMapHierarchicalLevel), nativeLevel);

            foreach (var item in list)
            {
                OnTreeMapHierarchicalLevelPropertiesChanged(item, level, nativeLevel);
            }

            // Stored before the listener is attached so that later changes can reach the native
            // level.
            level.NativeObject = nativeLevel;
            list.Clear();
            (level as INotifyPropertyChanged).PropertyChanged -= this.Level_PropertyChanged;
            (level as INotifyPropertyChanged).PropertyChanged += this.Level_PropertyChanged;

            return nativeLevel;
        }

        private void Level_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var nativeLevel = (sender as TreeMapHierarchicalLevel).NativeObject as Syncfusion.ObviTro.iOS.ObviTroHierarchicalLevel;

            // Levels not passed through GetNativeLevel have their changes ignored.
            if (nativeLevel == null)
                return;

            OnTreeMapHierarchicalLevelPropertiesChanged(e.PropertyName, sender as TreeMapHierarchicalLevel, nativeLevel);
        }

        /// <summary>
        /// Mirrors the flat switch, with Child properties in place of Group ones; unknown names are
        /// ignored.
        /// </summary>
        public static void OnTreeMapHierarchicalLevelPropertiesChanged(string propertyName, TreeMapHierarchicalLevel formLevel, Syncfusion.ObviTro.iOS.ObviTroHierarchicalLevel nativeLevel)
        {
            // HeaderHeight
            if (propertyName == TreeMapLevel.HeaderHeightProperty.PropertyName)
            {
                // As with flat levels, the height is sent only while ShowHeader is true, and
                // turning ShowHeader on sends it.
                if (formLevel.ShowHeader)
                    nativeLevel.HeaderHeight = (nfloat)(float)formLevel.HeaderHeight;
            }
            // ChildGap
            else if (propertyName == TreeMapHierarchicalLevel.ChildGapProperty.PropertyName)
            {
                // ChildGap is cast to nfloat without bounds checks.
                nativeLevel.ChildGap = (nfloat)formLevel.ChildGap;
            }
            // ShowLabels
            else if (propertyName == TreeMapLevel.ShowLabelsProperty.PropertyName)
            {
                nativeLevel.ShowLabels = formLevel.ShowLabels;
            }
            // ChildPath
            else if (propertyName == TreeMapHierarchicalLevel.ChildPathProperty.PropertyName)
            {
                // ChildPath is converted to NSString through the explicit string conversion.
                nativeLevel.ChildPath = (Foundation.NSString)formLevel.ChildPath;
            }
            // ChildBackground
            else if (propertyName == TreeMapHierarchicalLevel.ChildBackgroundProperty.PropertyName)
            {
                // Child colors use only R, G and B in the 0–1 range, so a Forms (0, 0, 1) becomes
                // FromRGB(0, 0, 1).
                nativeLevel.ChildBackground = UIKit.UIColor.FromRGB((nfloat)(float)formLevel.ChildBackground.R, (nfloat)(float)formLevel.ChildBackground.G, (nfloat)(float)formLevel.ChildBackground.B);
            }
            // ChildBorderColor
            else if (propertyName == TreeMapHierarchicalLevel.ChildBorderColorProperty.PropertyName)
            {
                nativeLevel.ChildBorderColor = UIKit.UIColor.FromRGB((nfloat)(float)formLevel.ChildBorderColor.R, (nfloat)(float)formLevel.ChildBorderColor.G, (nfloat)(float)formLevel.ChildBorderColor.B);
            }
            // ChildBorderThickness
            else if (propertyName == TreeMapHierarchicalLevel.ChildBorderThicknessProperty.PropertyName)
            {
                // The Forms ChildBorderThickness maps to the native ChildBorderWidth.
                nativeLevel.ChildBorderWidth = (nfloat)formLevel.ChildBorderThickness;
            }
            // ChildPadding
            else if (propertyName == TreeMapHierarchicalLevel.ChildPaddingProperty.PropertyName)
            {
                nativeLevel.ChildPadding = (nfloat)formLevel.ChildPadding;
            }
            // ShowHeader
            else if (propertyName == TreeMapLevel.ShowHeaderProperty.PropertyName)
            {
                // With ShowHeader false and HeaderHeight 40, no height is sent; switching
                // ShowHeader to true then writes 40.
                nativeLevel.ShowHeader = formLevel.ShowHeader;
                if (formLevel.ShowHeader)
                    nativeLevel.HeaderHeight = (nfloat)(float)formLevel.HeaderHeight;
            }
            // HeaderStyle
            else if (propertyName == TreeMapLevel.HeaderStyleProperty.PropertyName)
            {
                StyleMapping styleMap = new StyleMapping();
                // A fresh native text style replaces the previous one on each change.
                nativeLevel.HeaderStyle = styleMap.GetNativeTextStyle(formLevel.HeaderStyle);
            }
        }
    }
}

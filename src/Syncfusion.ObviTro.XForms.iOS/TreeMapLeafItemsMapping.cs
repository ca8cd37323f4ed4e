/*
 * Builds the native leaf item settings for a Forms LeafItemSettings object and forwards later
 * property changes to it. GetNativeLevel applies each property name from the renderer's change
 * list and stores the native object on the Forms settings as NativeObject. It then subscribes this
 * mapping instance once to PropertyChanged. The handler reads that NativeObject back and reuses
 * the same per-property switch, and it skips the update when none is set.
 */
using System;
using CoreGraphics;
using Syncfusion.ObviTro.iOS;
using System.Collections.Generic;
using System.ComponentModel;
using UIKit;

namespace Syncfusion.ObviTro.XForms.iOS
{
    public class TreeMapLeafItemsMapping
    {

        #region method declarations
        public SFLeafItemSetting GetNativeLevel(LeafItemSettings level)
        {
            SFLeafItemSetting nativeLevel = new SFLeafItemSetting();
            List<string> lst = ObviTroRenderer.GetPropertiesChanged(typeof(LeafItemSettings), nativeLevel);

            foreach (string properties in lst)
            {
                OnLeafLevelPropertiesChanged(properties, level, nativeLevel);
            }
            level.NativeObject = nativeLevel;

            lst.Clear();

            level.PropertyChanged -= Level_PropertyChanged;
            level.PropertyChanged += Level_PropertyChanged;

            return nativeLevel;
        }

        private void Level_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            SFLeafItemSetting nativeLevel = (sender as LeafItemSettings).NativeObject as SFLeafItemSetting;
            if (nativeLevel == null)
                return;


            OnLeafLevelPropertiesChanged(e.PropertyName, (sender as LeafItemSettings), nativeLevel);

        }

        public void OnLeafLevelPropertiesChanged(string propertyName, LeafItemSettings formLevel, SFLeafItemSetting nativeLevel)
        {
            // Property names with no branch here are ignored.
            if (propertyName == LeafItemSettings.ShowLabelsProperty.PropertyName)
            {
                nativeLevel.ShowLabels = formLevel.ShowLabels;
            }
            else if (propertyName == LeafItemSettings.LabelStyleProperty.PropertyName)
            {
                StyleMapping styleMapping = new StyleMapping();
                // A label style change builds a complete new native style instead of editing the
                // existing one.
                nativeLevel.LabelStyle = styleMapping.GetNativeTextStyle(formLevel.LabelStyle);
            }
            else if (propertyName == LeafItemSettings.LabelPathProperty.PropertyName)
            {
                nativeLevel.LabelPath = (Foundation.NSString)formLevel.LabelPath;
            }
            else if (propertyName == LeafItemSettings.BorderColorProperty.PropertyName)
            {
                // The Forms color's 0–1 red, green and blue components pass straight to UIColor,
                // and its alpha is not copied, so the border is always opaque.
                nativeLevel.BorderColor = UIColor.FromRGB((float)formLevel.BorderColor.R, (float)formLevel.BorderColor.G, (float)formLevel.BorderColor.B);
            }
            else if (propertyName == LeafItemSettings.GapProperty.PropertyName)
            {
                nativeLevel.Gap = (nfloat)formLevel.Gap;
            }
            else if (propertyName == LeafItemSettings.BorderWidthProperty.PropertyName)
            {
                nativeLevel.BorderWidth = (nfloat)formLevel.BorderWidth;
            }
        }
        #endregion
    }
}

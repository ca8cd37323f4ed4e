/*
 * Builds native leaf item settings from forms leaf item settings and keeps them in step.
 * GetNativeLevel creates the native settings, replays the names from
 * ObviTroRenderer.GetPropertiesChanged through OnLeafLevelPropertiesChanged, stores them in
 * NativeObject and subscribes to PropertyChanged. Later changes come back through
 * Level_PropertyChanged, which looks up NativeObject and calls the same sync method.
 */
using System.Linq;
using System.Collections.Generic;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using System.ComponentModel;
using Syncfusion.UI.Xaml.TreeMap;
namespace Syncfusion.ObviTro.XForms.UWP
{
    /// <summary>
    /// Representing a class the LeafItem mapping
    /// </summary>
    public class TreeMapLeafItemsMapping
    {
        /// <summary>
        /// Specific to native object of level settings
        /// </summary>
        /// <param name="level">represents level settings item</param>
        public Syncfusion.UI.Xaml.TreeMap.LeafItemSettings GetNativeLevel(LeafItemSettings level)
        {
            Syncfusion.UI.Xaml.TreeMap.LeafItemSettings nativeLevel = new Syncfusion.UI.Xaml.TreeMap.LeafItemSettings();

            // Each returned name is applied once, and the list is cleared after linking.
            System.Collections.Generic.List<string> properties = ObviTroRenderer.GetPropertiesChanged(typeof(LeafItemSettings), nativeLevel);
            foreach (string propertyName in properties)
            {
                OnLeafLevelPropertiesChanged(propertyName, level, nativeLevel);
            }

            // The handler relies on this link to reach the native settings.
            level.NativeObject = nativeLevel;
            properties.Clear();
            // Removing before adding keeps this mapper instance from being attached twice.
            level.PropertyChanged -= Level_PropertyChanged;
            level.PropertyChanged += Level_PropertyChanged;

            return nativeLevel;
        }

        private void Level_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Syncfusion.UI.Xaml.TreeMap.LeafItemSettings nativeLevel = (sender as LeafItemSettings).NativeObject as Syncfusion.UI.Xaml.TreeMap.LeafItemSettings;
            // If the link is missing or holds another type, the change is skipped.
            if (nativeLevel == null)
                return;
            OnLeafLevelPropertiesChanged(e.PropertyName, (sender as LeafItemSettings), nativeLevel);
        }

        /// <summary>
        /// This method is used to sync properties from form leaf item settings to native leaf item settings
        /// </summary>
        /// <param name="propertyName">Name of the property</param>
        /// <param name="formLevel">TreeMapLevel in xform</param>
        /// <param name="nativeLevel">TreeMapLevel in platform</param>
        public void OnLeafLevelPropertiesChanged(string propertyName, LeafItemSettings formLevel, Syncfusion.UI.Xaml.TreeMap.LeafItemSettings nativeLevel)
        {
            // Copies one property by name. Labels, label path and gap are passed straight through,
            // BorderColor becomes a solid brush, and BorderWidth goes to BorderThickness. Other
            // names are ignored.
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
                // Each color channel is scaled from 0 to 1 up to a byte and truncated, so 0.5
                // becomes 127.
                nativeLevel.BorderBrush = new SolidColorBrush(Windows.UI.Color.FromArgb((byte)(formLevel.BorderColor.A * 255), (byte)(formLevel.BorderColor.R * 255), (byte)(formLevel.BorderColor.G * 255), (byte)(formLevel.BorderColor.B * 255)));
            }
            else if (propertyName == LeafItemSettings.GapProperty.PropertyName)
            {
                nativeLevel.Gap = formLevel.Gap;
            }
            else if (propertyName == LeafItemSettings.BorderWidthProperty.PropertyName)
            {
                nativeLevel.BorderThickness = formLevel.BorderWidth;
            }
        }
    }
}

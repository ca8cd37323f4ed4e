/*
 * Creates a native legend setting from the Forms LegendSettings and keeps the two in step.
 * GetNativeLegend replays every LegendSettings property name through OnLegendPropertiesChanged,
 * stores the native object in NativeObject and subscribes to PropertyChanged. Each later change is
 * routed back through the same method, which copies only the property it names.
 */
using CoreGraphics;
using System.ComponentModel;

namespace Syncfusion.ObviTro.XForms.iOS
{
    /// <summary>
    /// Class used to map Xamarin Forms LegendSettings with Syncfusion iOS LegendSettings.
    /// </summary>
    public class LegendMapping
    {
        #region public
        /// <summary>
        /// Get the native LegendSettings
        /// </summary>
        /// <param name="legendSettings"></param>
        /// <returns></returns>
        public Syncfusion.ObviTro.iOS.SFLegendSetting GetNativeLegend(LegendSettings legendSettings)
        {
            var nativeLegend = new Syncfusion.ObviTro.iOS.SFLegendSetting();

            // With null settings the caller gets a default native legend, and nothing is stored or
            // subscribed.
            if (legendSettings != null)
            {
                var list = ObviTroRenderer.GetPropertiesChanged(typeof(LegendSettings), nativeLegend);

                foreach (var item in list)
                {
                    OnLegendPropertiesChanged(item, legendSettings, nativeLegend);
                }

                // Stored before subscribing so LegendSettings_PropertyChanged can locate the
                // native legend; removing the handler before adding it keeps this instance from
                // being attached twice.
                legendSettings.NativeObject = nativeLegend;
                list.Clear();

                (legendSettings as INotifyPropertyChanged).PropertyChanged -= LegendSettings_PropertyChanged;
                (legendSettings as INotifyPropertyChanged).PropertyChanged += LegendSettings_PropertyChanged;
            }

            return nativeLegend;
        }

        #endregion

        #region private
        private void LegendSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var nativeLegend = (sender as LegendSettings).NativeObject as Syncfusion.ObviTro.iOS.SFLegendSetting;
            // Settings never passed through GetNativeLegend have no native legend, so their
            // changes are ignored.
            if (nativeLegend == null)
                return;
            this.OnLegendPropertiesChanged(e.PropertyName, sender as LegendSettings, nativeLegend);
        }

        public void OnLegendPropertiesChanged(string propertyName, LegendSettings formLegend, Syncfusion.ObviTro.iOS.SFLegendSetting nativeLegend)
        {
            //Size
            if (propertyName == LegendSettings.SizeProperty.PropertyName)
            {
                // Width and height are narrowed from double to float, so a Forms size of 200 x 40
                // becomes CGSize(200, 40).
                nativeLegend.Size = new CGSize((float)formLegend.Size.Width, (float)formLegend.Size.Height);
            }
            //IconSize
            else if (propertyName == LegendSettings.IconSizeProperty.PropertyName)
            {
                nativeLegend.IconSize = new CGSize((float)formLegend.IconSize.Width, (float)formLegend.IconSize.Height);
            }
            //ShowLegend
            else if (propertyName == LegendSettings.ShowLegendProperty.PropertyName)
            {
                nativeLegend.ShowLegend = formLegend.ShowLegend;
            }
            //LabelStyle
            else if (propertyName == LegendSettings.LabelStyleProperty.PropertyName)
            {
                StyleMapping map = new StyleMapping();
                // A new native text style is built from the Forms LabelStyle on each change and
                // replaces the previous one.
                nativeLegend.LabelStyle = map.GetNativeTextStyle(formLegend.LabelStyle);
            }
            //Legend Position
            else if (propertyName == LegendSettings.LegendPositionProperty.PropertyName)
            {
                // Each Forms position maps to the native value of the same name; any other value
                // leaves the native position as it was.
                if (formLegend.LegendPosition == LegendPositions.Right)
                    nativeLegend.LegendPosition = Syncfusion.ObviTro.iOS.ObviTroLegendPosition.Right;
                else if (formLegend.LegendPosition == LegendPositions.Left)
                    nativeLegend.LegendPosition = Syncfusion.ObviTro.iOS.ObviTroLegendPosition.Left;
                else if (formLegend.LegendPosition == LegendPositions.Top)
                    nativeLegend.LegendPosition = Syncfusion.ObviTro.iOS.ObviTroLegendPosition.Top;
                else if (formLegend.LegendPosition == LegendPositions.Bottom)
                    nativeLegend.LegendPosition = Syncfusion.ObviTro.iOS.ObviTroLegendPosition.Bottom;
            }
        }

        #endregion
    }
}

/*
 * Copies cross-platform treemap legend settings onto a new native Android legend setting, field by
 * field, and translates the sizes, the label style and the enums.
 */
namespace Syncfusion.ObviTro.XForms.Android
{
    /// <summary>
    /// Defines the legend mapping: the Forms legend settings become the native legend settings.
    /// </summary>
    public class LegendMapping
    {
        /// <summary>
        /// Builds the native legend settings of the Forms ones.
        /// </summary>
        public Com.Syncfusion.Treemap.LegendSetting GetNativeLegend(LegendSettings legendSettings)
        {
            var nativeLegend = new Com.Syncfusion.Treemap.LegendSetting();
            // Null settings yield a native legend with its defaults instead of throwing.
            if (legendSettings == null)
                return nativeLegend;
            nativeLegend.ShowLegend = legendSettings.ShowLegend;
            // Width and Height are copied into the native Size without any unit conversion.
            nativeLegend.LegendSize = new Com.Syncfusion.Treemap.Size(legendSettings.Size.Width, legendSettings.Size.Height);
            nativeLegend.IconSize = new Com.Syncfusion.Treemap.Size(legendSettings.IconSize.Width, legendSettings.IconSize.Height);
            nativeLegend.LabelStyle = new StyleMapping().GetNativeStyle(legendSettings.LabelStyle);
            // Only Ellipse maps to Ellipse; every other icon value becomes Rectangle.
            nativeLegend.LegendIcon = legendSettings.LegendIcon == LegendIcons.Ellipse
                ? Com.Syncfusion.Treemap.Enums.LegendIcon.Ellipse
                : Com.Syncfusion.Treemap.Enums.LegendIcon.Rectangle;
            switch (legendSettings.LegendPosition)
            {
                case LegendPositions.Left:
                    nativeLegend.LegendPosition = Com.Syncfusion.Treemap.Enums.LegendPosition.Left;
                    break;
                case LegendPositions.Right:
                    nativeLegend.LegendPosition = Com.Syncfusion.Treemap.Enums.LegendPosition.Right;
                    break;
                case LegendPositions.Bottom:
                    nativeLegend.LegendPosition = Com.Syncfusion.Treemap.Enums.LegendPosition.Bottom;
                    break;
                // Top, and any value other than Left, Right or Bottom, become Top.
                default:
                    nativeLegend.LegendPosition = Com.Syncfusion.Treemap.Enums.LegendPosition.Top;
                    break;
            }

            return nativeLegend;
        }
    }
}

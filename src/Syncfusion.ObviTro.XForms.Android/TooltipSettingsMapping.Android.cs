namespace Syncfusion.ObviTro.XForms.Android
{
    /// <summary>
    /// Defines the tooltip mapping: the Forms tooltip colors become the native tooltip settings.
    /// </summary>
    public class TooltipSettingsMapping
    {
        /// <summary>
        /// The Forms tree map the tooltip belongs to.
        /// </summary>
        internal ObviTro ObviTro { get; set; }

        public Com.Syncfusion.Treemap.TooltipSetting GetNativeTooltipSetting(TooltipSetting tooltipSetting)
        {
            var nativeSetting = new Com.Syncfusion.Treemap.TooltipSetting();
            if (tooltipSetting == null)
                return nativeSetting;
            if (tooltipSetting.BackgroundColor != global::Xamarin.Forms.Color.Default)
                nativeSetting.BackgroundColor = ObviTroRenderer.GetAndroidColor(tooltipSetting.BackgroundColor);
            if (tooltipSetting.StrokeColor != global::Xamarin.Forms.Color.Default)
                nativeSetting.StrokeColor = ObviTroRenderer.GetAndroidColor(tooltipSetting.StrokeColor);
            if (tooltipSetting.TextColor != global::Xamarin.Forms.Color.Default)
                nativeSetting.TextColor = ObviTroRenderer.GetAndroidColor(tooltipSetting.TextColor);
            return nativeSetting;
        }
    }
}

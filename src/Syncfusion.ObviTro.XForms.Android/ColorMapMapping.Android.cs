/*
 * Converts a cross-platform treemap color mapping into the matching native Android mapping. Each
 * color goes through GetAndroidColor and is cast to the native int form.
 */
using System.Linq;

namespace Syncfusion.ObviTro.XForms.Android
{
    /// <summary>
    /// Defines the color mapping: a Forms color mapping becomes the native mapping of the same kind.
    /// </summary>
    public class ColorMapMapping
    {
        /// <summary>
        /// Builds the native mapping of a Forms color mapping; a mapping of no known kind colors nothing.
        /// </summary>
        public Com.Syncfusion.Treemap.ColorMapping GetNativeColorMapping(ColorMapping colorMapping)
        {
            // The kinds are tested in order with type patterns, so a subclass of a known kind is
            // converted as that kind.
            if (colorMapping is UniColorMapping uniColor)
            {
                return new Com.Syncfusion.Treemap.UniColorMapping { Color = (int)ObviTroRenderer.GetAndroidColor(uniColor.Color) };
            }
            else if (colorMapping is RangeColorMapping rangeColor)
            {
                var nativeMapping = new Com.Syncfusion.Treemap.RangeColorMapping();
                // A null Ranges list yields a range mapping with no ranges; each range keeps its
                // bounds and legend label, and only its color is converted.
                if (rangeColor.Ranges != null)
                {
                    foreach (var range in rangeColor.Ranges)
                    {
                        nativeMapping.Ranges.Add(new Com.Syncfusion.Treemap.Range
                        {
                            From = range.From,
                            To = range.To,
                            LegendLabel = range.LegendLabel,
                            Color = (int)ObviTroRenderer.GetAndroidColor(range.Color)
                        });
                    }
                }

                return nativeMapping;
            }
            else if (colorMapping is PaletteColorMapping paletteColor)
            {
                var nativeMapping = new Com.Syncfusion.Treemap.PaletteColorMapping();
                // With null Colors, the native Colors property keeps its value from construction.
                if (paletteColor.Colors != null)
                {
                    nativeMapping.Colors = paletteColor.Colors.Select(color => (int)ObviTroRenderer.GetAndroidColor(color)).ToList();
                }

                return nativeMapping;
            }
            else if (colorMapping is DesaturationColorMapping desaturation)
            {
                return new Com.Syncfusion.Treemap.DesaturationColorMapping
                {
                    Color = (int)ObviTroRenderer.GetAndroidColor(desaturation.Color),
                    From = desaturation.From,
                    To = desaturation.To
                };
            }

            // A null or unknown mapping falls through to a plain native mapping with nothing set.
            return new Com.Syncfusion.Treemap.ColorMapping();
        }
    }
}

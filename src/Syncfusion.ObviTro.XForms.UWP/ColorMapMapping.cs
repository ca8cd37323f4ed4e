using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
namespace Syncfusion.ObviTro.XForms.UWP
{
    /// <summary>
    /// Representing a class the color mapping
    /// </summary>
    public class ColorMapMapping
    {
        /// <summary>
        /// Specific to native object of color mapping
        /// </summary>
        /// <param name="item">represents ColorMapping item</param>
        public Syncfusion.UI.Xaml.TreeMap.ColorMapping GetNativeColorMapping(ColorMapping item)
        {
            Syncfusion.UI.Xaml.TreeMap.ColorMapping maps;
            // The branch order matters only if one form type derives from another; the first
            // matching type wins and its native mapping is built.
            if (item is RangeColorMapping)
            {
                maps = new RangeColorMapMapping().GetNativeRangeBrush(item as RangeColorMapping);
            }
            else if (item is DesaturationColorMapping)
            {
                maps = new DesaturationMapping().GetDesaturationColor(item as DesaturationColorMapping);
            }
            else if(item is UniColorMapping)
            {
                maps = new UniColorMapMapping().GetNativeuniColor(item as UniColorMapping);
            }
            else if(item is PaletteColorMapping)
            {
                maps = new PaletteColorMapMapping().GetPaletteColors(item as PaletteColorMapping);
            }
            else
            {
                // Blank to avoid crash in case of instance is not found 
                maps = new Syncfusion.UI.Xaml.TreeMap.ColorMapping();
            }

            // The result is never null, so callers can add it to the native tree map without
            // checking.
            return maps;
        }
    }
}

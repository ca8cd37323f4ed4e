/*
 * Turns a Forms color mapping into the matching native iOS color mapping. It tests the mapping's
 * runtime type and hands it to that type's mapper class, which builds the native object and keeps
 * it updated from later Forms changes.
 */
namespace Syncfusion.ObviTro.XForms.iOS
{
    /// <summary>
    /// Class used to map Xamarin Forms ColorMapping with Syncfusion iOS ColorMapping.
    /// </summary>
    public class ColorMapMapping
    {
        /// <summary>
        /// Get Native Color Mapping
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public Syncfusion.ObviTro.iOS.SFColorMapping GetNativeColorMapping(ColorMapping item)
        {
            Syncfusion.ObviTro.iOS.SFColorMapping colorSet;

            // The first matching type test wins. A null item, or any type none of the tests match,
            // falls through to a plain SFColorMapping with nothing copied onto it and no change
            // listener attached.
            if (item is RangeColorMapping)
                colorSet = new RangeColorMapMapping().GetNativeRangeBrush(item as RangeColorMapping);
            else if (item is DesaturationColorMapping)
                colorSet = new DesaturationMapping().GetDesaturationColor(item as DesaturationColorMapping);
            else if (item is UniColorMapping)
                colorSet = new UniColorMapMapping().GetNativeuniColor(item as UniColorMapping);
            else if(item is PaletteColorMapping)
                colorSet = new PaletteColorMapMapping().GetPaletteColors(item as PaletteColorMapping);
            else
                colorSet = new Syncfusion.ObviTro.iOS.SFColorMapping();

            return colorSet;
        }

    }
}

/*
 * Converts a form-side color mapping into the matching native TreeMap color mapping. It tests the
 * runtime type and hands the item to the converter class for that kind, and each converter builds
 * a new native object.
 */
namespace Syncfusion.ObviTro.XForms.WinPhone
{
    public class ColorMapMapping
    {
        public Syncfusion.UI.Xaml.TreeMap.ColorMapping GetNativeColorMapping(ColorMapping item)
        {
            Syncfusion.UI.Xaml.TreeMap.ColorMapping colorMapping;

            // A null item fails every type test, so it falls through to an empty base native
            // ColorMapping, as does any unrecognised subtype.
            if (item is RangeColorMapping)
                colorMapping = new RangeColorMapMapping().GetNativeRangeBrush(item as RangeColorMapping);
            else if (item is DesaturationColorMapping)
                colorMapping = new DesaturationMapping().GetDesaturationColor(item as DesaturationColorMapping);
            else if (item is UniColorMapping)
                colorMapping = new UniColorMapMapping().GetNativeuniColor(item as UniColorMapping);
            else if (item is PaletteColorMapping)
                colorMapping = new PaletteColorMapMapping().GetPaletteColors(item as PaletteColorMapping);
            else
                colorMapping = new Syncfusion.UI.Xaml.TreeMap.ColorMapping();
            return colorMapping;

        }
    }
}

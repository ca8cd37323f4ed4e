/*
 * Gives a new ColorPickerPalette model item a compact 45 by 30 size and sets Color, not Brush as
 * the color editor and picker do, to "Blue".
 */
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;

namespace Syncfusion.Shared.WPF.DesignTools
{
    class ColorPickerPaletteInitializer:DefaultInitializer
    {
        public override void InitializeDefaults(ModelItem item)
        {
            item.Properties["Height"].SetValue(30.0);
            item.Properties["Width"].SetValue(45.0);
            item.Properties["Color"].SetValue("Blue");
        }
    }
}

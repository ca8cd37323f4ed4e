/*
 * Gives a new ColorPicker model item a Width of 120 and leaves Height unset, then sets its Brush
 * property from the string "Blue".
 */
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;

namespace Syncfusion.Shared.WPF.DesignTools
{
    class ColorPickerInitializer:DefaultInitializer
    {
        public override void InitializeDefaults(ModelItem item)
        {
            item.Properties["Width"].SetValue(120.0);
            item.Properties["Brush"].SetValue("Blue");
        }
    }
}

/*
 * Gives a new double text box model item a 120 by 23 size, turns on null support with the
 * watermark "Enter your weight:" shown, and sets Value from the string "50.25".
 */
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;

namespace Syncfusion.Shared.WPF.DesignTools
{
    class DoubleTextBoxInitializer:DefaultInitializer
    {
        public override void InitializeDefaults(ModelItem item)
        {
            item.Properties["Height"].SetValue(23.0);
            item.Properties["Width"].SetValue(120.0);
            item.Properties["UseNullOption"].SetValue(true);
            item.Properties["WatermarkTextIsVisible"].SetValue(true);
            item.Properties["WatermarkText"].SetValue("Enter your weight:");
            item.Properties["Value"].SetValue("50.25");
        }
    }
}

/*
 * Gives a new currency text box model item a 120 by 23 size and a Value of 100, and turns on null
 * support with a visible watermark reading "Enter bill amount:".
 */
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;

namespace Syncfusion.Shared.WPF.DesignTools
{
    class CurrencyTextBoxInitializer:DefaultInitializer
    {
        public override void InitializeDefaults(ModelItem item)
        {
            item.Properties["Height"].SetValue(23.0);
            item.Properties["Width"].SetValue(120.0);
            item.Properties["Value"].SetValue(100.0);
            item.Properties["UseNullOption"].SetValue(true);
            item.Properties["WatermarkTextIsVisible"].SetValue(true);
            item.Properties["WatermarkText"].SetValue("Enter bill amount:");
        }
    }
}

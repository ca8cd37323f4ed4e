/*
 * Gives a new ColorEdit model item a size of 300 wide by 250 high and sets its Brush property from
 * the string "Blue".
 */
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;

namespace Syncfusion.Shared.WPF.DesignTools
{
    class ColorEditInitializer : DefaultInitializer
    {
        public override void InitializeDefaults(ModelItem item)
        {
            item.Properties["Height"].SetValue(250.0);
            item.Properties["Width"].SetValue(300.0);
            item.Properties["Brush"].SetValue("Blue");
        }
    }
}

/*
 * Gives a newly created ButtonAdv model item its design-time defaults by overriding
 * DefaultInitializer.InitializeDefaults and writing a 75 by 35 size and a label into the model.
 */
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;

namespace Syncfusion.Shared.WPF.DesignTools
{
    class ButtonAdvInitializer : DefaultInitializer
    {
        public override void InitializeDefaults(ModelItem item)
        {
            //Height, Width & Label
            item.Properties["Height"].SetValue(35d);
            item.Properties["Width"].SetValue(75d);
            item.Properties["Label"].SetValue("ButtonAdv");
        }
    }
}

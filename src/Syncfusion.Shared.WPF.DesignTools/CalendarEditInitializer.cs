/*
 * Gives a new CalendarEdit model item a 200 by 200 size and sets its Date property from the string
 * "1/1/2020" rather than from a date value.
 */
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;

namespace Syncfusion.Shared.WPF.DesignTools
{
    class CalendarEditInitializer : DefaultInitializer
    {
        public override void InitializeDefaults(ModelItem item)
        {
            item.Properties["Height"].SetValue(200.0);
            item.Properties["Width"].SetValue(200.0);
            item.Properties["Date"].SetValue("1/1/2020");
        }
    }
}

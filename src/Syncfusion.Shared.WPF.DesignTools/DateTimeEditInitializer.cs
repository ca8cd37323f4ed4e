/*
 * Gives a new DateTimeEdit model item a 120 by 23 size and sets its DateTime property from the
 * string "1/1/2020" rather than from a date value.
 */
using System;
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;

namespace Syncfusion.Shared.WPF.DesignTools
{
    class DateTimeEditInitializer:DefaultInitializer
    {
        public override void InitializeDefaults(ModelItem item)
        {
            item.Properties["Height"].SetValue(23.0);
            item.Properties["Width"].SetValue(120.0);
            item.Properties["DateTime"].SetValue("1/1/2020");
        }
    }
}

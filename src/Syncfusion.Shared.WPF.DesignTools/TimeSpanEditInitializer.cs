/*
 * Sets designer defaults for a newly created TimeSpanEdit: a 120 by 23 size, a starting Value, and
 * null support with placeholder text. Every value is written once into the item's model properties
 * when the control is added.
 */
using Microsoft.VisualStudio.DesignTools.Extensibility;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;
using Microsoft.VisualStudio.DesignTools.Extensibility.Properties;

namespace Syncfusion.Shared.WPF.DesignTools
{
    /// <summary>
    /// Used for Syncfusion TimeSpanEdit control
    /// </summary>
    class TimeSpanEditInitializer : DefaultInitializer
    {
        /// <summary>
        /// Used to Initialize default properties for TimeSpanEdit Control
        /// </summary>
        public override void InitializeDefaults(ModelItem item)
        {
            item.Properties["Height"].SetValue(23d);
            item.Properties["Width"].SetValue(120d);
            // Value is given as a string, a zero duration, rather than a TimeSpan instance; the
            // designer model has to turn this text into the property's type.
            item.Properties["Value"].SetValue("0.0:0:0.0");
            item.Properties["AllowNull"].SetValue(true);
            item.Properties["NullString"].SetValue("Enter a duration");
        }
    }
}

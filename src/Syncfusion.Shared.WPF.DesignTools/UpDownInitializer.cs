using Microsoft.VisualStudio.DesignTools.Extensibility;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;
using Microsoft.VisualStudio.DesignTools.Extensibility.Properties;

namespace Syncfusion.Shared.WPF.DesignTools
{
    /// <summary>
    /// Used for Syncfusion UpDown control
    /// </summary>
    class UpDownInitializer : DefaultInitializer
    {
        /// <summary>
        /// Used to Initialize default properties for UpDown Control
        /// </summary>
        public override void InitializeDefaults(ModelItem item)
        {
            // Runs only when the control is first created on the design surface, so these values
            // become the starting markup and are not reapplied later.
            item.Properties["Height"].SetValue(23d);
            item.Properties["Width"].SetValue(120d);
            // The null option lets the prompt text below show when no number is entered; without
            // it the NullValueText has nothing to display.
            item.Properties["UseNullOption"].SetValue(true);
            item.Properties["NullValueText"].SetValue("Enter your weight:");
            item.Properties["Value"].SetValue(50.25);

        }
    }
}

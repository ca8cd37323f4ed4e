using Microsoft.VisualStudio.DesignTools.Extensibility.Model;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;

namespace Syncfusion.Shared.WPF.DesignTools
{
    /// <summary>
    /// Gives a new PinnableListBox a fixed starting size.
    /// </summary>
    class PinnableListBoxInitializer : DefaultInitializer
    {
        public override void InitializeDefaults(ModelItem item)
        {
            item.Properties["Height"].SetValue(200.0);
            item.Properties["Width"].SetValue(200.0);
        }
    }
}

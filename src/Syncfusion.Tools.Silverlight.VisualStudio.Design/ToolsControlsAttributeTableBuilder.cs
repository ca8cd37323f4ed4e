using Microsoft.Windows.Design.Metadata;

namespace Syncfusion.Tools.Silverlight.VisualStudio.Design
{
    /// <summary>
    /// The attribute table builder of the tools controls' design assembly.
    /// </summary>
    class ToolsControlsAttributeTableBuilder : AttributeTableBuilder
    {
    }
}

// Stand-in for the WPF designer's extensibility API (not served): the editing context and the toolbox
// attribute.
using System;

namespace Microsoft.Windows.Design
{
    /// <summary>
    /// One editing session of the designer, shared by the model items of a document and holding its
    /// open editing scope.
    /// </summary>
    public class EditingContext
    {
        internal Model.ModelEditingScope OpenScope { get; set; }
    }

    /// <summary>
    /// Whether the toolbox offers a type; false keeps a control's inner parts off it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ToolboxBrowsableAttribute : Attribute
    {
        public ToolboxBrowsableAttribute(bool browsable)
        {
            Browsable = browsable;
        }

        public bool Browsable { get; }
    }
}

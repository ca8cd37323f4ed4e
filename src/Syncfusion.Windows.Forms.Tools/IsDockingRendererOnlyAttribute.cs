using System;
using Syncfusion.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// An Attribute that identifies all the Docking Renderers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true )]
    [Syncfusion.Documentation.DocumentationExcludeAttribute]
    public class IsDockingRendererOnlyAttribute : System.Attribute
    {
        /// <summary>
        /// Starts false, but the only constructor always overwrites it, so an applied attribute
        /// holds exactly the value passed in.
        /// </summary>
        private bool m_bIsDockingOnly = false;

        /// <summary>
        /// Gets a value indicating whether it corresponds to IsDockingOnly.
        /// </summary>
        public bool IsDockingOnly
        {
            get { return m_bIsDockingOnly; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IsDockingRendererOnlyAttribute"/> class.
        /// </summary>
        /// <param name="isDockingOnly">if set to <see langword="true"/> [is docking only].</param>
        public IsDockingRendererOnlyAttribute(bool isDockingOnly)
        {
            // Only read back through IsDockingOnly; the attribute is inherited, so derived
            // renderers report their base class's value.
            m_bIsDockingOnly = isDockingOnly;
        }
    }
}

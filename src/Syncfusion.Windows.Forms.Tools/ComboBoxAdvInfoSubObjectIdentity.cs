using System.Windows.Forms;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents a StyleInfoSubObjectIdentity with cached phases.
    /// </summary>
    public class ComboBoxAdvInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ComboBoxAdvInfoSubObjectIdentity"/> class.
        /// </summary>
        /// <param name="owner">Specifies the owner object to whom the style is applied.</param>
        /// <param name="sip">Property of the style.</param>
        public ComboBoxAdvInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
            : base(owner, sip)
        {
        }
    }
}

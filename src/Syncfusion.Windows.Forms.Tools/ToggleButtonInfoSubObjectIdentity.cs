using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// This class represents the identity object of the ToggleButton for visual style.
    /// </summary>
    public class ToggleButtonInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Constructor instantiates the identity from the specified StyleInfoBase.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="sip"></param>
        public ToggleButtonInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
            : base(owner, sip)
        {

        }
    }
}

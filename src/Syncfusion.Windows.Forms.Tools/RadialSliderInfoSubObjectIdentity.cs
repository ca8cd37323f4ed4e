using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the radial slider info subobject identity class.
    /// </summary>
    public class RadialSliderInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RadialSliderInfoSubObjectIdentity" /> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="sip">The style info property.</param>
        public RadialSliderInfoSubObjectIdentity(Syncfusion.Styles.StyleInfoBase owner, StyleInfoProperty sip) : base(owner, sip)
        {
        }
    }
}

/*
 * Supplies the sub object identity that NumericUpDownExtVisualStyle creates for a property,
 * passing owner and property unchanged to the cached base identity.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Caches style sub objects
    /// </summary>
    public class NumericUpDownExtInfoSubObjectIdentity : Styles.CachedStyleInfoSubObjectIdentity
    {
        public NumericUpDownExtInfoSubObjectIdentity(Styles.StyleInfoBase owner, Styles.StyleInfoProperty sip)
            : base(owner, sip)
        {
        }
    }
}

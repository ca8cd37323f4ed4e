/*
 * Declares a sub object identity that passes its owner style and property unchanged to the cached
 * base identity and adds no behavior of its own.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Caches style sub objects
    /// </summary>
    public class DomainUpDownExtInfoSubObjectIdentity : Styles.CachedStyleInfoSubObjectIdentity
    {
        public DomainUpDownExtInfoSubObjectIdentity(Styles.StyleInfoBase owner, Styles.StyleInfoProperty sip)
            : base(owner, sip)
        {
        }
    }
}

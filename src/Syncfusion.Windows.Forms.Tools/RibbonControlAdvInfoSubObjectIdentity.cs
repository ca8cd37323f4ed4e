/*
 * Identity for a cached style sub-object that passes the owning style and its property straight to
 * the base class.
 */
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    public class RibbonControlAdvInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        public RibbonControlAdvInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip) :
            base(owner, sip)
        {

        }

    }
}

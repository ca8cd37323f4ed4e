/*
 * Gives each nested object of a StatusBarAdvVisualStyle an identity by passing the owning style
 * and the property that holds it straight to CachedStyleInfoSubObjectIdentity.
 */
using Syncfusion.Styles;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class StatusBarAdvInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        public StatusBarAdvInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
            : base(owner, sip)
        {
           
        }
    }
}

/*
 * Lets a sub-object held under a style property be identified through the cached base identity,
 * passing owner and property straight through.
 */
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    public class SuperToolTipInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
   {
       #region Constructors
       public SuperToolTipInfoSubObjectIdentity(Syncfusion.Styles.StyleInfoBase owner, StyleInfoProperty sip)
           : base(owner, sip)
        {
        }
        #endregion
    }
}

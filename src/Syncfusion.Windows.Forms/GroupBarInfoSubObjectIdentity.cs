/*
 * Links a cached style sub-object to its owning style and property, passing both to the base.
 */
namespace Syncfusion.Windows.Forms
{
    public class GroupBarInfoSubObjectIdentity : Syncfusion.Styles.CachedStyleInfoSubObjectIdentity
    {
        public GroupBarInfoSubObjectIdentity(Styles.StyleInfoBase owner, Styles.StyleInfoProperty sip) : 
            base(owner, sip)
        {
        }
    }
}

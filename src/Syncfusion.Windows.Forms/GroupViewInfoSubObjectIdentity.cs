/*
 * Identity that adds nothing to the cached base identity and only passes the owner style and
 * property through.
 */
namespace Syncfusion.Windows.Forms
{
    public class GroupViewInfoSubObjectIdentity : Syncfusion.Styles.CachedStyleInfoSubObjectIdentity
    {
        public GroupViewInfoSubObjectIdentity( Styles.StyleInfoBase owner, Styles.StyleInfoProperty sip )
            : base( owner, sip )
        {
        }
    }
}

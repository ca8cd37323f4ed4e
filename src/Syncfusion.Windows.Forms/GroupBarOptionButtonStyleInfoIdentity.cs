/*
 * Identity with no owner and no property that supplies no base styles and passes change
 * notifications to the base class unchanged.
 */
namespace Syncfusion.Windows.Forms
{ 

    public class GroupBarOptionButtonStyleInfoIdentity : Styles.StyleInfoSubObjectIdentity
    {
        public GroupBarOptionButtonStyleInfoIdentity()
            : base( null, null )
        {
        }

        public override Styles.IStyleInfo[] GetBaseStyles( Styles.IStyleInfo thisStyleInfo )
        {
            return null;
        }

        public override void OnStyleChanged( Styles.StyleInfoBase style, Styles.StyleInfoProperty sip )
        {
            base.OnStyleChanged( style, sip );
        }
    }
}

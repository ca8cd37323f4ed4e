/*
 * An identity with no owner and no property: it reports no base styles by returning null, and
 * passes style-change notifications straight to the base class.
 */
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms
{
    public class GroupViewItemStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        public GroupViewItemStyleInfoIdentity() : 
            base(null,null)
        {
        }

        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }

        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            base.OnStyleChanged(style, sip);
        }
    }
}

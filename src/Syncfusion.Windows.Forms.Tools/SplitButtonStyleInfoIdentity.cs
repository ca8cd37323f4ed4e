/*
 * Identity for a standalone button style with no owner or property: it reports no base styles and
 * passes style changes unchanged to the base class.
 */
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    public class SplitButtonStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        public SplitButtonStyleInfoIdentity()
            : base(null, null)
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

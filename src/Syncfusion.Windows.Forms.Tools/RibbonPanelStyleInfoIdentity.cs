/*
 * Identity with no owner, no property and no base styles; its change handler only forwards to the
 * base, with no repaint.
 */
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
	public class RibbonPanelStyleInfoIdentity : StyleInfoSubObjectIdentity
	{
		public RibbonPanelStyleInfoIdentity()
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

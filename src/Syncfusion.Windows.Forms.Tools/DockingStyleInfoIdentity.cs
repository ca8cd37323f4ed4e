/*
 * Two identical style identities, one for dock windows and one for auto-hide, that build their
 * base with null arguments, report no base styles and hand style changes straight to the base
 * class.
 */
namespace Syncfusion.Windows.Forms.Tools
{
	using Syncfusion.Styles;

	public class DockWindowStyleInfoIdentity : StyleInfoSubObjectIdentity
	{
		public DockWindowStyleInfoIdentity() : base(null, null)
		{
		}

		public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
		{
			// Returning null gives this style no base styles to draw values from.
			return null;
		}
		
		public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
		{
			base.OnStyleChanged (style, sip);
		
		}

	}
	
	public class AutoHideStyleInfoIdentity : StyleInfoSubObjectIdentity
	{
		
		public AutoHideStyleInfoIdentity() : base(null, null)
		{
		}

		public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
		{
			return null;
		}
		
		public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
		{
			base.OnStyleChanged (style, sip);
		
		}

	}
}

/*
 * Links ribbon style objects to a ribbon: it reports no base styles, and each style change
 * repaints that ribbon before the base handler runs.
 */
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
	public class RibbonControlAdvStyleInfoIdentity : StyleInfoSubObjectIdentity
	{
        private RibbonControlAdv ribbonControlAdv;
		public RibbonControlAdvStyleInfoIdentity(RibbonControlAdv ribbon):base(null, null)
		{
            ribbonControlAdv = ribbon;
		}

		
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
		{
			return null;
		}

		public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
		{
            // A null ribbon skips only the repaint.
            if (ribbonControlAdv != null)
            {
				ribbonControlAdv.Refresh();
            }

			base.OnStyleChanged(style, sip);
		}
	}
}

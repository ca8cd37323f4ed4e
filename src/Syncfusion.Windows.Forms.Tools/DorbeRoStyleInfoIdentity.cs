/*
 * Connects a style to a Carousel: whenever a style property changes, it reapplies the carousel's
 * current theme to each item control and repaints the carousel, then passes the change to the base
 * class.
 */
using Syncfusion.Styles;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class DorbeRoStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        private Carousel Carousel;

        public DorbeRoStyleInfoIdentity(Carousel carousel)
            : base(null, null)
        {
            Carousel = carousel;
        }

        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }

        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // Without a carousel, only the base notification runs.
            if (Carousel != null)
            {
                foreach (Control item in Carousel.Items)
                {
                    Carousel.UpdateThemetoInternalControls(Carousel.ThemeName,item);
                }
                Carousel.Refresh();
            }
            base.OnStyleChanged(style,sip);
        }
    }
}

/*
 * Repaints a tab control whenever a style tied to this identity changes, and recalculates the tab
 * layout when the changed property holds a TabStyleInfo; the base handler always runs afterwards.
 * No base styles are supplied.
 */
using Syncfusion.Styles;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class TabControlAdvStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        private TabControlAdv tabControlAdv;

        public TabControlAdvStyleInfoIdentity(TabControlAdv tabControl)
            : base(null, null)
        {
            // The control may be null; OnStyleChanged then skips the repaint and layout work.
            this.tabControlAdv = tabControl;
        }

        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }

        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            if (this.tabControlAdv != null)
            {                
                this.tabControlAdv.Refresh();

                if (sip != null && sip.PropertyType == typeof(TabStyleInfo))
                {
                    this.tabControlAdv.UpdateTabPosition();                    
                }
            }

            base.OnStyleChanged(style, sip);
        }
    }
}

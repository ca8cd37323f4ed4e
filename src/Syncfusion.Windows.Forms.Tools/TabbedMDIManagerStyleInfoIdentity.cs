/*
 * Reacts to style changes on behalf of a TabbedMDIManager: when the SplitterThickness property
 * changes, the stored manager recomputes its splitter size, and then the base change handling
 * runs.
 */
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    public class TabbedMDIManagerStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        private TabbedMDIManager tabbedMDIManager;

        public TabbedMDIManagerStyleInfoIdentity(TabbedMDIManager TabbedMDIManager)
            : base(null, null)
        {
            tabbedMDIManager = TabbedMDIManager;
        }

        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {

            return null;
        }

        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // A null property, any other property name or a null manager skips the resize and goes
            // straight to the base handler.
            if(sip != null && sip.PropertyName == "SplitterThickness" && tabbedMDIManager != null)
            {
                tabbedMDIManager.UpdateSplitterSize();
            }
            base.OnStyleChanged(style, sip);
        }
    }
}

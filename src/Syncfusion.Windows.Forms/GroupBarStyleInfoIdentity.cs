/*
 * Identity for a group bar's top-level style that repaints the owning GroupBar whenever a style
 * property changes, and then continues with the base change handling.
 */
namespace Syncfusion.Windows.Forms
{
    using System.Windows.Forms;
    using Syncfusion.Styles;
    using Syncfusion.Windows.Forms.Tools;

    public class GroupBarStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// May be null, in which case a style change is not followed by a refresh.
        /// </summary>
        GroupBar GroupBar = null;
        public GroupBarStyleInfoIdentity(GroupBar groupBar):base(null,null)
        {
            GroupBar = groupBar;
        }
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            if (GroupBar != null)
                GroupBar.Refresh();

            base.OnStyleChanged(style, sip);
        }
    }
}

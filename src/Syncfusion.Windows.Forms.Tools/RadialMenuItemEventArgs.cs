using System;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Item-level counterpart of NextLevelOpening: it has no selected item, and Cancel is pushed to
    /// the owning RadialMenuItem instead of the whole menu.
    /// </summary>
    public class RadialMenuItemNextLevelOpening : EventArgs
    {
        private RadialMenuItem Owner;
        private bool cancel;
        public RadialMenuItemNextLevelOpening(RadialMenuItem owner, bool eventCancel)
        {
            cancel = eventCancel;
            Owner = owner;
        }
        public bool Cancel
        {
            get { return cancel; }
            set
            {
                // Only a change is forwarded, so Owner.CancelEvents keeps whatever value it had
                // when the same value is assigned again.
                if (cancel != value)
                {
                    cancel = value;
                    // Owner must not be null when Cancel changes; the constructor does not check
                    // it.
                    Owner.CancelEvents = value;
                }
            }
        }

    }
    /// <summary>
    /// Item-level data for going back to a shallower level, paired with
    /// RadialMenuItemNextLevelOpening and following the same cancel rule.
    /// </summary>
    public class RadialMenuItemPreviousLevelOpening : EventArgs
    {
        /// <summary>
        /// To assign the radialmenuitem to owner
        /// </summary>
        private RadialMenuItem Owner;
        /// <summary>
        /// To find that events are calcelled or not
        /// </summary>
        private bool cancel;
        /// <summary>
        /// To initialzie the ownerand cancel members
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="eventCancel"></param>
        public RadialMenuItemPreviousLevelOpening(RadialMenuItem owner, bool eventCancel)
        {
            cancel = eventCancel;
            Owner = owner;
        }
        /// <summary>
        /// To handle the events are cancelled or not
        /// </summary>
        public bool Cancel
        {
            get { return cancel; }
            set
            {
                // The owner's CancelEvents is written only on a real change, matching the
                // next-level class.
                if (cancel != value)
                {
                    cancel = value;
                    // This dereferences Owner, so a null owner throws here and not in the
                    // constructor.
                    Owner.CancelEvents = value;
                }
            }
        }

    }

}

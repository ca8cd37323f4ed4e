using System;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Font-list counterpart of the next-level event data; Cancel is mirrored onto the owning
    /// RadialFontListBox.
    /// </summary>
    public class RadialFontMenuNextLevelOpening : EventArgs
    {
        /// <summary>
        /// To assign the radial menu list box to owner
        /// </summary>
        private RadialFontListBox Owner;
        /// <summary>
        /// To handle the events are cancelled or not
        /// </summary>
        private bool cancel;
        /// <summary>
        /// To initialize the members
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="eventCancel"></param>
        public RadialFontMenuNextLevelOpening(RadialFontListBox owner, bool eventCancel)
        {
            // The starting value is only stored here; Owner.CancelEvents is not set until Cancel
            // later changes to a different value.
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
                // Unchanged assignments are ignored, so the owner sees only transitions.
                if (cancel != value)
                {
                    cancel = value;
                    // This dereferences Owner, so a null list box throws here, not when the object
                    // is built.
                    Owner.CancelEvents = value;
                }
            }
        }
    }

    /// <summary>
    /// Font-list data for going back to a shallower level, matching RadialFontMenuNextLevelOpening
    /// in its cancel handling.
    /// </summary>
    public class RadialFontMenuPreviostLevelOpening : EventArgs
    {
        /// <summary>
        /// To assign the radial menu list box to owner
        /// </summary>
        private RadialFontListBox Owner;
        /// <summary>
        /// To handle the events are cancelled or not
        /// </summary>
        private bool cancel;
        /// <summary>
        /// To initalzie the members
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="eventCancel"></param>
        public RadialFontMenuPreviostLevelOpening(RadialFontListBox owner,bool eventCancel)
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
                // Only a transition is forwarded to the owner.
                if (cancel != value)
                {
                    cancel = value;
                    // Owner must not be null when Cancel changes.
                    Owner.CancelEvents = value;
                }
            }
        }

    }

}

using System;
using System.Windows.Forms;
namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Slider counterpart of the next-level event data; Cancel is mirrored onto the owning
    /// RadialMenuSlider.
    /// </summary>
    public class RadialSliderNextLevelOpening : EventArgs
    {
        private RadialMenuSlider Owner;
        private bool cancel;
        public RadialSliderNextLevelOpening(RadialMenuSlider owner, bool eventCancel)
        {
            cancel = eventCancel;
            Owner = owner;

        }
        public bool Cancel
        {
            get { return cancel; }
            set
            {
                // Assigning an unchanged value skips the owner update.
                if (cancel != value)
                {
                    cancel = value;
                    // Owner must not be null when Cancel changes, because this line reads through
                    // it.
                    Owner.CancelEvents = value;
                }
            }
        }
    }
    /// <summary>
    /// Slider data for going back to a shallower level, following the same cancel rule as
    /// RadialSliderNextLevelOpening.
    /// </summary>
    public class RadialSliderPreviousLevelOpening : EventArgs
    {
        /// <summary>
        /// To assign the radial menu slider to owner
        /// </summary>
        private RadialMenuSlider Owner;
        /// <summary>
        /// To cancel the events
        /// </summary>
        private bool cancel;
        /// <summary>
        /// To intialize the members
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="eventCancel"></param>
        public RadialSliderPreviousLevelOpening(RadialMenuSlider owner, bool eventCancel)
        {
            cancel = eventCancel;
            Owner = owner;
        }
        /// <summary>
        /// To handle the event depends on the user operation
        /// </summary>
        public bool Cancel
        {
            get { return cancel; }
            set
            {
                // Only a real change reaches the owner, so the initial value given to the
                // constructor is never pushed to the slider.
                if (cancel != value)
                {
                    cancel = value;
                    // This throws if the slider passed in as owner was null.
                    Owner.CancelEvents = value;
                }
            }
        }

    }

}

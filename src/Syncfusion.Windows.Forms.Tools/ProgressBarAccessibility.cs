using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the accessibility object for ProgressBarAdv
    /// </summary>
    public class ProgressBarAccessibility : Control.ControlAccessibleObject
    {
        /// <summary>
        /// Represents a reference of progress bar.
        /// </summary>
        private ProgressBarAdv progressBar;
        /// <summary>
        /// Initialize ProgressBarAccessibility
        /// </summary>
        /// <param name="progressBar"></param>
        public ProgressBarAccessibility(ProgressBarAdv progressBar)
            : base(progressBar)
        {
            // The reference is kept so Description can read the current ProgressStyle each time it
            // is asked, not a value fixed at construction.
            this.progressBar = progressBar;
        }
        /// <summary>
        /// Returns the Accessibility role.
        /// </summary>
        public override AccessibleRole Role
        {
            get { return AccessibleRole.ProgressBar; }

        }
        /// <summary>
        /// Returns the accessibility description
        /// </summary>
        public override string Description
        {
            // Built fresh on each read, so a screen reader gets the style in effect at that
            // moment; the padding spaces before the comma are part of the returned text.
            get { return "ProgressBarAdv                                 ," + progressBar.ProgressStyle.ToString(); }
        }
        /// <summary>
        /// Gets the accessibility name.
        /// </summary>
        public override string Name
        {
            get
            {
                // The name is fixed; the setter below discards any value assigned, so reading it
                // always gives this text.
                return "ProgressBarAdv";
            }
            set
            {
            }
        }
        /// <summary>
        /// Gets and sets the accessibility value.
        /// </summary>
        public override string Value
        {
            get
            {
                // Value reports this fixed text and ignores assignments, so the bar's current
                // progress is never exposed through it.
                return "ProgressBarAdv";
            }
            set
            {
            }
        }
    }
}

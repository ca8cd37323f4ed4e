using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Shows and hides a control for a change of level of a menu. The effect is named by
    /// <see cref="ControlTransitionTypes"/>; the control reaches its end state at once, with a
    /// repaint, so a transition is always over when its call returns.
    /// </summary>
    public class Transition
    {
        /// <summary>
        /// The effects of a transition.
        /// </summary>
        public enum TransitionTypes
        {
            Zoom,
            Spin,
            SpinAndZoom
        }

        private TransitionTypes controlTransitionTypes = TransitionTypes.Zoom;
        private int transitionGab = 10;
        private bool running;

        /// <summary>
        /// Gets or sets the effect of the next transitions.
        /// </summary>
        public TransitionTypes ControlTransitionTypes
        {
            get { return controlTransitionTypes; }
            set { controlTransitionTypes = value; }
        }

        /// <summary>
        /// Gets or sets the pause between the steps of a transition, in milliseconds.
        /// </summary>
        public int TransitionGab
        {
            get { return transitionGab; }
            set { transitionGab = value; }
        }

        /// <summary>
        /// Gets the number of steps of a normal transition.
        /// </summary>
        public int NormalTransition
        {
            get { return 10; }
        }

        /// <summary>
        /// Gets whether no transition is running.
        /// </summary>
        public bool TransitionOvered
        {
            get { return !running; }
        }

        /// <summary>
        /// Shows the control.
        /// </summary>
        public void Display(Control control, bool refresh, int steps)
        {
            running = true;
            control.Visible = true;
            if (refresh)
            {
                control.Refresh();
            }
            running = false;
        }

        /// <summary>
        /// Hides the control.
        /// </summary>
        public void Hide(Control control, bool refresh, int steps)
        {
            running = true;
            control.Visible = false;
            running = false;
        }

        /// <summary>
        /// Ends the running transitions.
        /// </summary>
        public void StopAll()
        {
            running = false;
        }
    }
}

using System;
using Syncfusion.Windows.Forms.Tools.Navigation.Layouting;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// The ButtonMouseState object is sent to the Button MouseEnter and MouseLeave events.
	/// </summary>
	public class ButtonMouseState : System.EventArgs
	{
        /// <summary>
        /// The area state is fixed at construction, so a handler reads the value that was current
        /// when the event was raised.
        /// </summary>
        AreaStates state;
        /// <summary>
        /// Initializes a new instance of the ButtonMouseState class.
        /// </summary>
        /// <param name="areaStates">The area state of the control.</param>
        public ButtonMouseState(AreaStates areaStates)
        {
            state = areaStates;
        }

        /// <summary>
        /// Gets the state of the button when entering and leaving.
        /// </summary>
        public AreaStates State
        {
            get
            {
                return state;
            }
        }
    }
}

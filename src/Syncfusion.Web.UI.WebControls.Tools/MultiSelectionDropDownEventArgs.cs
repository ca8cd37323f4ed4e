using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// implementation for the MultiSelectionDropDownEventArgs class. It derives from the EventArgs class.
    /// </summary>
    public class MultiSelectionDropDownEventArgs : EventArgs
    {
        // Variable to hold the multiSelection object passed from the client side using ASP.NET Ajax event.
        private MultiSelectionDropDown m_oMultiSelection;

        /// <summary>
        /// Initializes a new instance of the MultiSelectionDropDownEventArgs class.
        /// </summary>
        /// <param name="oMultiSelection">MultiSelectionDropDown passed from the client side.</param>
        public MultiSelectionDropDownEventArgs(MultiSelectionDropDown oMultiSelection)
        {
            // The reference is stored as given, with no null check, so handlers may receive null
            // if the caller passes it.
            m_oMultiSelection = oMultiSelection;
        }

        /// <summary>
        /// Gets the MultiSelectionDropDown passed from the client side.
        /// </summary>
        public MultiSelectionDropDown MultiSelectionDropDown
        {
            get
            {
                // This returns the same instance that was passed to the constructor, not a copy.
                return m_oMultiSelection;
            }
        }
    }
}

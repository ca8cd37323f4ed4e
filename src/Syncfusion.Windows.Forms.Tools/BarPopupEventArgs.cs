using System;

using System.ComponentModel;
using Syncfusion.Windows.Forms.Tools.Navigation;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Provides data for the BarPopup event.
    /// </summary>
    /// <remarks>This event argument is used to set the maximum no of items to display
    /// when BarPopup event is fired on the Syncfusion NavigationBar.
    /// <seealso cref="Syncfusion.Windows.Forms.Tools.Navigation.Bar.BarPopup"/></remarks>
    public class BarPopupEventArgs : CancelEventArgs
    {
        private Bar _currentBar;
        /// <summary>
        /// Used whenever a handler leaves the cap unset, including with the parameterless and
        /// cancel constructors.
        /// </summary>
        private int maximumItemsToDisplay = 19;


        #region Constructor
        /// <summary>
        /// Initializes a new instance of the BarPopupEventArgs.
        /// </summary>
        public BarPopupEventArgs()
        {
        }

       
        /// <summary>
        /// Initializes a new instance of the BarPopupEventArgs.
        /// </summary>
        /// <param name="currentBar">The Syncfusion NavigationBar</param>
        public BarPopupEventArgs(Bar currentBar)
        {
            // Only this constructor sets the bar; the other two leave CurrentBar null.
            _currentBar = currentBar;
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the BarPopupEventArgs.
        /// </summary>
        /// <param name="cancel">true to cancel the event; otherwise, false.</param>
        public BarPopupEventArgs(Boolean cancel): base(cancel) { }

        #region Properties

        /// <summary>
        /// Current NavigationBar.
        /// </summary>
        public Bar CurrentBar
        {
            get
            {   return _currentBar; }
        }

        /// <summary>
        /// Sets the maximum number of items to display on the NavigationBar.
        /// </summary>
        public int MaximumItemsToDisplay
        {
            get { return maximumItemsToDisplay; }
            set
            {
                // No range check is made, so zero or negative values are stored as given.
                if (maximumItemsToDisplay != value)
                {
                    maximumItemsToDisplay = value;
                }
            }
        }
        #endregion

    }
}

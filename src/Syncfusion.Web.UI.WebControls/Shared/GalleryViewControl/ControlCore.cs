using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Shared.GalleryViewControl
{
    /// <summary>
    /// Control Core
    /// </summary>
    public class ControlCore
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ControlCore"/> class
        /// </summary>
        public ControlCore()
            : base()
        {

        }
        #endregion
        #region Protected
        /// <summary>
        /// Gets a value indicating whether view state is being tracked
        /// </summary>
        protected bool IsTrackingViewState
        {
            get
            {
                // Nothing shown sets this flag, so it stays false unless set elsewhere in the
                // class.
                return this.m_bIsTrackingViewState;
            }
        }
        /// <summary>
        /// Gets a dictionary of state information that allows
        /// you to save and restore the view state of a web server control across multiple requests
        /// for the same page.
        /// </summary>
        protected StateBag ViewState
        {
            get
            {
                // The bag is created on first access rather than in the constructor.
                if (this.m_oViewState == null)
                {
                    this.m_oViewState = new StateBag();
                    // A bag created after tracking began must start tracking at once, or changes
                    // made now would not be marked dirty and would be lost from saved view state.
                    if (this.IsTrackingViewState)
                    {
                        ((IStateManager)this.m_oViewState).TrackViewState();
                    }
                }
                return this.m_oViewState;
            }

        }
        #endregion

        #region Private Varaibles
        /// <summary>
        /// an instance of StateBag class
        /// </summary>
        private StateBag m_oViewState;
        /// <summary>
        /// variable of is tracking view state
        /// </summary>
        private bool m_bIsTrackingViewState;
        #endregion
    }
}

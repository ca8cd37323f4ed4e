/*
 * Gives item classes their own StateBag, created only when first read, so an item that never
 * stores a setting allocates none.
 */
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Shared.ButtonAdvControl
{
    public class ControlCore
    {
        protected StateBag ViewState
        {
            get
            {
                if (m_oViewState == null)
                {
                    m_oViewState = new StateBag();
                    // A bag created while tracking is on starts tracking at once, so values set
                    // afterwards are marked as changed.
                    if (IsTrackingViewState)
                    {
                        ((IStateManager)m_oViewState).TrackViewState();
                    }
                }
                return m_oViewState;
            }
        }

        protected bool IsTrackingViewState
        {
            get
            {
                return m_bIsTrackingViewState;
            } // IsTrackingViewState
        }

        private StateBag m_oViewState = null;
        /// <summary>
        /// Track the view state or not..
        /// </summary>
        private bool m_bIsTrackingViewState = false;
    }
}

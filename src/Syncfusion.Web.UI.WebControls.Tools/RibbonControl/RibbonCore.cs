/*
 * Gives ribbon parts a view-state bag that is created on first read and starts tracking only if
 * tracking is already on at that moment.
 */
using System.Web.UI;
using System.ComponentModel.Design;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using System.Web.UI.Design;
using Syncfusion.Web.UI.WebControls.Tools;
using System.Web;

#region RibbonControl 
namespace Syncfusion.Web.UI.WebControls.Tools.RibbonControl
{
    #region RibbonCore
    public class RibbonCore
    {
        StateBagEx m_oViewState;
        bool m_bIsTrackingViewState;

        protected bool IsTrackingViewState
        {
            get { return m_bIsTrackingViewState; }
        }

        protected StateBagEx ViewState
        {
            get
            {
                if (m_oViewState == null)
                {
                    m_oViewState = new StateBagEx();
                    // A bag created after tracking began would otherwise miss later changes, so
                    // they would not be saved into view state.
                    if (IsTrackingViewState)
                    {
                        ((IStateManager)m_oViewState).TrackViewState();
                    }
                }
                return m_oViewState;
            }
        }
 
    }
    
    #endregion
}
#endregion

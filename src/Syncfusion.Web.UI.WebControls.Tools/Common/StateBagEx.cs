using System;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// The view state of an object that is not a control (a ribbon item, for one): values by name,
	/// tracked and saved the way a control's view state is.
	/// </summary>
	public class StateBagEx : IStateManager
	{
		private StateBag m_stateBag = new StateBag();

		public object this[string sKey]
		{
			get { return m_stateBag[sKey]; }
			set { m_stateBag[sKey] = value; }
		}

		bool IStateManager.IsTrackingViewState
		{
			get { return ( (IStateManager)m_stateBag ).IsTrackingViewState; }
		}

		void IStateManager.LoadViewState( object state )
		{
			( (IStateManager)m_stateBag ).LoadViewState( state );
		}

		object IStateManager.SaveViewState()
		{
			return ( (IStateManager)m_stateBag ).SaveViewState();
		}

		void IStateManager.TrackViewState()
		{
			( (IStateManager)m_stateBag ).TrackViewState();
		}
	}
}

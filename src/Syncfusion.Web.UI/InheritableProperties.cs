/*
 * Keeps property values for one owner in a lazily created Hashtable and resolves lookups through
 * an owner chain. GetProperty returns the owner's own value if one is set, otherwise it asks the
 * owner's parent. The IStateManager members save and restore that Hashtable directly as view
 * state.
 */
using System;
using System.Collections;
using System.Web.UI;

namespace Syncfusion.Web.UI
{
	[Serializable]
	public sealed class InheritableProperties : IStateManager
	{
		/// <summary>
		/// Wrapping each value lets a stored null count as set, because a missing key makes the
		/// Hashtable indexer return null.
		/// </summary>
		[Serializable]
		private class Data
		{
			public Data( object oVal ) { Val = oVal; }
			public object Val;
		};

		private Hashtable m_htOwnProperties;
		private IInheritablePropertyOwner m_iipoOwner;
		private bool m_bIsTrackingViewState = false;

		private InheritableProperties() { }

		public InheritableProperties( IInheritablePropertyOwner iipoOwner )
		{
			m_iipoOwner = iipoOwner;
		}

		public bool GetProperty( object oKey, ref object oVal )
		{
			bool bRet = false;
			if (GetOwnProperty(oKey, ref oVal)) bRet = true;
			else
			{
				IInheritablePropertyOwner iipoParent = null;
				// A false return or a null parent ends the lookup with false and leaves oVal
				// unchanged.
				if (m_iipoOwner.GetParent(ref iipoParent))
					// stop on a brick wall
					if (iipoParent != null) bRet = iipoParent.GetProperty(oKey, ref oVal);
			}
			return bRet;
		}

		public bool GetOwnProperty( object oKey, ref object oVal )
		{
			bool bRet = false;
			if (m_htOwnProperties != null)
			{
				object oData = m_htOwnProperties[oKey];
				if (oData != null)
				{
					oVal = ((Data)oData).Val;
					bRet = true;
				}
			}
			return bRet;
		}

		public void SetOwnProperty( object oKey, object oVal )
		{
			EnsureStorage();
			m_htOwnProperties[oKey] = new Data( oVal );
		}

		private void EnsureStorage()
		{
			// Storage is created on first write, so SaveViewState returns null until a property is
			// set.
			if (m_htOwnProperties == null) m_htOwnProperties = new Hashtable();
		}

		#region IStateManager Members

		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return m_bIsTrackingViewState;
			}
		}

		void IStateManager.LoadViewState(object state)
		{
			// A null state keeps the current values.
			if ( null != state)
			{
				EnsureStorage();
				m_htOwnProperties = (Hashtable)state;
			}
		}

		object IStateManager.SaveViewState()
		{
			return m_htOwnProperties;
		}

		void IStateManager.TrackViewState()
		{
			m_bIsTrackingViewState = true;
		}

		#endregion
	}
}

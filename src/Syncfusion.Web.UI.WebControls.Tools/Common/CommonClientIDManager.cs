namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// Builds the IDs of the HTML elements a hierarchy control renders from the control's own IDs:
	/// the server ID for an element the control holds, the client ID for a script reference.
	/// </summary>
	internal class CommonClientIDManager
	{
		/// <summary>
		/// Which of the control's IDs an element ID starts with.
		/// </summary>
		public enum ElementID
		{
			ID,
			ClientID,
			UniqueID
		}

		private string m_sRootID;
		private string m_sRootClientID;
		private string m_sRootUniqueClientID;

		public CommonClientIDManager(string sRootID, string sRootClientID, string sRootUniqueClientID)
		{
			m_sRootID = sRootID;
			m_sRootClientID = sRootClientID;
			m_sRootUniqueClientID = sRootUniqueClientID;
		}

		public string GetControlID(bool bClient)
		{
			return bClient ? m_sRootClientID : m_sRootID;
		}

		public string GetControlID(ElementID eID)
		{
			string sID = m_sRootID;
			if (ElementID.ClientID == eID)
			{
				sID = m_sRootClientID;
			}
			else if (ElementID.UniqueID == eID)
			{
				sID = m_sRootUniqueClientID;
			}
			return sID;
		}
	}
}

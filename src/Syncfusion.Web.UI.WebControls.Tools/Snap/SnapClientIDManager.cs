/*
 * Builds element IDs for the parts of a Snap control from three IDs fixed at construction. Each
 * generator takes a flag that picks the base: false uses the server control ID, and true uses the
 * client ID. A fixed suffix is then appended for the requested part. The unique client ID is
 * returned as given and never gets a suffix. No state changes after construction, so the methods
 * can be called in any order.
 */
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Snap
{
	internal class SnapClientIDManager
    {
		private const string c_sFloatingContainerIDSuffix		    = "_Container";
		private const string c_sSnapElementTerminatorSuffix		    = "_Terminator";
		
		private const string c_sSnapHeaderControlSuffix				= "_Header";
		private const string c_sSnapCollapseHeaderControlSuffix	    = "_CollapseHeader";

		private const string c_sSnapFooterControlSuffix			    = "_Footer";
		private const string c_sSnapCollapseFooterControlSuffix	    = "_CollapseFooter";

		private const string c_sSnapContentControlSuffix			= "_Content";

        private string m_sControlID;
        private string m_sControlClientID;
        private string m_sControlUniqueClientID;

        #region CTORS
        public SnapClientIDManager(   string sControlID
                                    , string sControlClientID
                                    , string sControlUniqueClientID)
        {
            m_sControlID            = sControlID;
            m_sControlClientID      = sControlClientID;
            m_sControlUniqueClientID= sControlUniqueClientID;
        }
        #endregion

        #region IDs Generation
        public string GetControlElementID(bool bClient)
        {
            string sIDResult;

            sIDResult                       = GetControlID(bClient);

            return sIDResult;
        }

        public string GetControlRootElementID(bool bClient)
        {
            string sIDResult;

            // "Root" is appended with no underscore, so client ID "s1" gives "s1Root".
            sIDResult                       = GetControlID(bClient) + "Root";

            return sIDResult;
        }

        public string GetControlElementUniqueClientID()
        {
            return m_sControlUniqueClientID;
        }

		public string GetFloatingContainerID(bool bClient)
		{
			string sIDResult;

            sIDResult                       = GetControlID(bClient) + c_sFloatingContainerIDSuffix;
			
			return sIDResult;
		}

		/// <summary>
		/// Builds on the root ID rather than the bare ID, so client ID "s1" gives
		/// "s1Root_Terminator".
		/// </summary>
		public string GetTerminatorID(bool bClient)
		{
            string sIDResult;

            sIDResult                       = GetControlRootElementID(bClient) + c_sSnapElementTerminatorSuffix;
			
			return sIDResult;
		}

		/// <summary>
		/// Any enum value without a case falls to default and gets the bare ID with no suffix. For
		/// example, Header with server ID "s1" gives "s1_Header".
		/// </summary>
		public string GetTemplateControlID(bool bClient, Snap.ESnapControlType controlType)
		{
			string sIDResult		        = GetControlID(bClient);

			switch (controlType)
			{
				case Snap.ESnapControlType.Header:
					sIDResult               += c_sSnapHeaderControlSuffix;
					break;
				case Snap.ESnapControlType.Footer:
					sIDResult               += c_sSnapFooterControlSuffix;
					break;

				case Snap.ESnapControlType.CollapseHeader:
					sIDResult               += c_sSnapCollapseHeaderControlSuffix;
					break;
				case Snap.ESnapControlType.CollapseFooter:
					sIDResult               += c_sSnapCollapseFooterControlSuffix;
					break;
				
				case Snap.ESnapControlType.Content:
					sIDResult               += c_sSnapContentControlSuffix;
					break;

				default:
					break;
			}

			return sIDResult;
		}
        #endregion

        #region Helper Methods
        /// <summary>
        /// Every generator except the unique client ID getter goes through this one choice between
        /// server and client naming.
        /// </summary>
        private string GetControlID(bool bClient)
        {
            return (false == bClient) ? m_sControlID : m_sControlClientID;
        }
        #endregion
    }
}

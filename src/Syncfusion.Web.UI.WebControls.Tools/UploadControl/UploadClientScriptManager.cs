/*
 * Supplies the client-side object setup for an upload progress control to the shared client script
 * manager base. The constructor stores the form ID, triggers, client ID, upload URL, popup flags
 * and postback ID. The base receives the server ID, the client ID, and the client ID prefixed with
 * "_sf". ConstructorParameter joins the seven stored values as quoted, comma-separated strings;
 * the script class name is fixed, and no creation code is emitted.
 */
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl
{
	internal class UploadClientScriptManager : CommonClientScriptManager
	{
		private const string c_sScriptObjectClass	= "SF_UploadCont";
		private const string c_sConstructParameter	= "\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\",\"{5}\",\"{6}\"";

		private string	m_sUploadProgressId	= null;
		private string  m_sParentControlId	= null;
		private string	m_sTriggers			= null;
		private string	m_sUploadUrl		= null;
		private string	m_sPostbackId		= null;
		private bool	m_bIsPopup			= false;
		private bool	m_bClosePopup		= false;
		
		public UploadClientScriptManager(string sUploadProgressID,string sFormControlId,
										 string sTriggers,string sUploadProgressClientID,
										 string sUploadUrl,
										 bool bIsPopup,
										 bool bClosePopup,
										 string sPostbackId) : 
			base(sUploadProgressID,sUploadProgressClientID,"_sf" + sUploadProgressClientID)
		{
			m_sParentControlId		= sFormControlId;
			m_sTriggers				= sTriggers;
			m_sUploadUrl			= sUploadUrl;
			m_sUploadProgressId		= sUploadProgressClientID;
			m_bIsPopup				= bIsPopup;
			m_bClosePopup			= bClosePopup;
			m_sPostbackId			= sPostbackId;
			
		}

		#region Base Class Interface Implementation

		public override string GetScriptObjectClass()
		{
			return(c_sScriptObjectClass);
		}

		public override string ConstructorParameter
		{
			get
			{
				// Booleans format as True or False, so for a client ID "up1" shown as a popup, the
				// third argument reads "up1" and the fifth reads "True".
				return (string.Format(c_sConstructParameter,
										m_sParentControlId,m_sTriggers,
										m_sUploadProgressId,
										m_sUploadUrl,m_bIsPopup,m_bClosePopup,
										m_sPostbackId));
			}
		}

		public override string BuildControlConstructionCreateCode()
		{
			//empty in our case
			return(string.Empty);
		}

		#endregion
	}
}

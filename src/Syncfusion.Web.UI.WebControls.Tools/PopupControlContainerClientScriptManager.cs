using Syncfusion.Web.UI.WebControls.Tools;


namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// PopupControlContainerClientScriptManager.
	/// This is the class that handles all the server side aspects of client side script management
	/// for the PopupControlContainer control.
	/// </summary>
	public class PopupControlContainerClientScriptManager
	{
		/// <summary>
		/// The format-string used to construct the the name of the 'controlling' javascript-object variable.
		/// </summary>
		private const string c_sScriptObjectNameTemplate = "_sf{0}";

		/// <summary>
		/// The format-string used to construct the the javascript-code for constructing the 'controlling' javascript-object variable.
		/// </summary>
		private const string c_sControlConstructTemplate = "var {0} = new SF_PopupCont(\"{1}\",\"{2}\");\n";

		/// <summary>
		/// the value of it determines what we suffix the 'root' element ID
		/// (the one that contains the 'popup-root') with.
		/// </summary>
		private static readonly string c_sPopupElementTerminatorSuffix = "_Terminator";


		/// <summary>
		/// Name of the client-side js variable that holds the popup's controlling object.
		/// </summary>
		private string m_sScriptObj;
		/// <summary>
		/// Server-side ID of the popup-root element. The terminator ID is built from it.
		/// </summary>
		private string m_sPopupID;
		private string m_sPopupClientID;
		private string m_sControlId;

		/// <summary>
		/// Construct a new PopupControlContainerClientScriptManager, and initialize its data memebers.
		/// </summary>
		/// <param name="sRootElID">the 'popup-root' element ID</param>
		/// <param name="sControlId">this PopupControlContainerClientScriptManager's 'controlling' PopupControlContainer control ID</param>
		/// <param name="sRootElClientID">the 'popup-root' element client ID</param>
		public PopupControlContainerClientScriptManager( string sRootElID, string sControlId, string sRootElClientID )
			:
			this( sRootElID, BuildScriptObjectName( sRootElID ), sControlId, sRootElClientID )
		{}

		/// <summary>
		/// Construct a new PopupControlContainerClientScriptManager, and initialize its data memebers.
		/// </summary>
		/// <param name="sRootElID">the 'popup-root' element ID</param>
		/// <param name="sScriptObj">the client-name of the 'controlling' javascript-object</param>
		/// <param name="sControlId">this PopupControlContainerClientScriptManager's 'controlling' PopupControlContainer control ID</param>
		/// <param name="sRootElClientID">the 'popup-root' element client ID</param>
		public PopupControlContainerClientScriptManager( string sRootElID, string sScriptObj,
			string sControlId, string sRootElClientID )
		{
			// Stored as given; no ID is checked or escaped.
			m_sPopupID = sRootElID;
			m_sPopupClientID = sRootElClientID;
			m_sScriptObj = sScriptObj;
			m_sControlId = sControlId;
		}
   
		/// <summary>
		/// ControlConstructionCode: accessor-property, for this PopupControlContainerClientScriptManager's read-only data member.
		/// read-only
		/// </summary>
		public string ControlConstructionCode
		{
			// The code string is rebuilt on every read.
			get{return BuildControlConstructionBaseCode();}
		}


		/// <summary>
		/// GetTerminatorID: accessor-method, for the 'popup-terminator' element (the 'popup-root' element's end-bracket).
		/// This method constructs the element's ID - which should be the renderer's responsibility and not ours.
		/// This, however, is the easiest solution, minimizing overhead.
		/// </summary>
		/// <returns></returns>
		public string GetTerminatorID()
		{	
			// Uses the server-side ID, not the client ID. For example, "Popup1" gives
			// "Popup1_Terminator".
			string sRes = m_sPopupID + c_sPopupElementTerminatorSuffix;

			return sRes;
		}


		/// <summary>
		/// BuildControlConstructionBaseCode: constructs the client-side code line that constructs this control's
		/// 'controlling' javascript-object.
		/// </summary>
		/// <returns>the requested js code</returns>
		private string BuildControlConstructionBaseCode()
		{
			string sRes = string.Empty;

			// Fills the template in the order script object, popup client ID, control ID. For
			// example, "_sfPopup1", "ctl00_Popup1", "Popup1" give var _sfPopup1 = new
			// SF_PopupCont("ctl00_Popup1","Popup1"); followed by a newline. The values go inside
			// double quotes as they are, so they must not contain quotes or backslashes.
			sRes += string.Format( c_sControlConstructTemplate, m_sScriptObj, m_sPopupClientID, m_sControlId ); 

			return sRes;
		}


		/// <summary>
		/// BuildScriptObjectName: construct a valid client-side js variable name, based on the control ID.
		/// </summary>
		/// <param name="sControlID">the control ID used for construction the js variable name</param>
		/// <returns>the requested js variable name</returns>
		private static string BuildScriptObjectName( string sControlID )
		{
			// For example, "Popup1" gives "_sfPopup1". The result is a usable js name only if the
			// ID itself contains only identifier characters.
			string sRes = string.Format( c_sScriptObjectNameTemplate, sControlID ); 

			return sRes;
		}

	} // class PopupControlContainerClientScriptManager

} // namespace Syncfusion.Web.UI.WebControls.Tools

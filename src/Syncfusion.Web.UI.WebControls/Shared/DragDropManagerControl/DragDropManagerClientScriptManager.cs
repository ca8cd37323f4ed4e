using System.Web.UI;
using System.Web;
using System.Web.UI.HtmlControls;

using Syncfusion.Web.UI.WebControls.Shared.Common;
using Utilities = Syncfusion.Web.UI.WebControls.Shared.Common.Utilities;

namespace Syncfusion.Web.UI.WebControls.Shared.DragDropManagerControl
{
	/// <summary>
	/// Manages client-script support to STS DragDropManager ASP .NET control.
	/// </summary>
	public class DragDropManagerClientScriptManager
	{
		#region Constructors
		/// <summary>
		/// Client-script manager construction.
		/// </summary>
		/// <param name="sDragDropManagerID">UniqueID (server-side) for STS DragDropManager ASP .NET control.</param>
		/// <param name="sDragDropManagerElClientID">Element ClientID for STS DragDropManager ASP .NET control.</param>
		/// <param name="sScriptObj">Client/host script object (if any)</param>
		public DragDropManagerClientScriptManager(string sDragDropManagerID, string sDragDropManagerElClientID, string sScriptObj)
		{
			// An empty host script object falls back to a generated name, so callers may pass
			// empty or null to get the per-element default.
			if (Utilities.IsStringEmpty(sScriptObj))
				m_sScriptObj = BuildScriptObjectName(sDragDropManagerElClientID);
			else
				m_sScriptObj = sScriptObj;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Returns the client-script object name for STS DragDropManager. It is either the
		/// host script object passed during construction (when positively set) or the
		/// client script object built from the element client ID.
		/// </summary>
		public string ScriptObjectName
		{
			get { return m_sScriptObj; }
		}
		#endregion

		#region Private helpers
		/// <summary>
		/// Global external Windows script client-script object name for STS DragDropManager.
		/// Its page uniqueness is based in the control ID.
		/// </summary>
		private static string BuildScriptObjectName(string sControlID)
		{
			// Removing service symbols from the control ID.
			string sClientId = RemoveServiceSymbols(sControlID);

			//
			// _sf[clientid].
			//
			string sScriptObjectName = string.Format(c_sScriptObjectNameTemplate, sClientId);

			// results
			return sScriptObjectName;
		}

		/// <summary>
		/// Helper method for remove service symbols from text.
		/// </summary>
		/// <param name="sText">Some text. Expected to be not null nor empty.</param>
		/// <returns>Text without service symbols, i.e. _ and $. Empty string if sText is not valid.</returns>
		private static string RemoveServiceSymbols(string sText)
		{
			// Strips the service symbols from the client ID so the generated name stays a single
			// page-unique identifier; per its contract, invalid input yields an empty string.
			return Syncfusion.Web.UI.WebControls.Shared.Common.Utilities.RemoveServiceSymbols(sText);
		}
		#endregion

		#region Data
		/// <summary>
		/// The cleaned client ID is appended to the prefix; for example a cleaned ID of abc gives
		/// _sfabc. An empty ID leaves only the prefix, so names can collide.
		/// </summary>
		private const string c_sScriptObjectNameTemplate = "_sf{0}";

		/// <summary>
		/// Set only in the constructor; ScriptObjectName returns it unchanged.
		/// </summary>
		private string m_sScriptObj;    // script object name

		#endregion
	}
}

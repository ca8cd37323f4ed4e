using System;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.PopupControl
{
	/// <summary>
	/// Builds the client construction code for a popup container, passing its own element and the
	/// parent element IDs.
	/// </summary>
	internal class PopupControlContainerClientScriptManager : CommonClientScriptManager
	{

		#region Declarations

		///<summary>
		/// Name of <see cref="Syncfusion.Web.UI.WebControls.Tools.PopupControl.PopupControlContainerClientScriptManager"/>
		/// control class, encapsulating all the functionality on client.
		///</summary>	 
		private const		string	c_sScriptObjectClass	= "SF_PopupCont";

		/// <summary>
		/// Format of constructor for PopupControlContainer
		/// </summary>
		private const		string	c_sConstructParameter	= @"""{0}"",""{1}""";

		/// <summary>
		/// Already resolved to a client ID by the caller; inserted into the constructor arguments
		/// as given.
		/// </summary>
		private			string	m_sParentControlId		= null;

		private static readonly string c_sPopupElementTerminatorSuffix	= "_Terminator";

		#endregion

		#region Public Methods

		/// <summary>
		/// Creates new instance of 
		/// <see cref="Syncfusion.Web.UI.WebControls.Tools.PopupControl.PopupControlContainerClientScriptManager"/> class.
		/// </summary>
		/// <param name="sPopupID">
		/// The managed popup id.
		/// </param>
		/// <param name="sControlId">
		/// PopupControl Target Control ID.
		/// </param>
		/// <param name="sPopupClientID">
		/// The managed popup client id.
		/// </param>
		/// <param name="sScriptObj">
		/// ID of Script Object.</param>
		public PopupControlContainerClientScriptManager(string sPopupID, string sControlId, string sPopupClientID, string sScriptObj):base(sPopupID, sPopupClientID, sScriptObj)
		{
			this.m_sParentControlId	= sControlId;
		}

		#endregion

		#region PopupControl Specific
		/// <summary>
		/// Get the terminator's ID for the current popup control instance.
		/// </summary>
		public string GetTerminatorID()
		{
			// For popup ID "Pop1" this yields "Pop1_Terminator"; the same ID is used for the
			// element and by the client script.
			string				sResult				= GetControlID(false) + c_sPopupElementTerminatorSuffix;
			return sResult;
		}
		
		///<summary>
		/// Obtains the JavaScript code fraction used to construct the client-side object.</summary>
		///<returns>
		/// JavaScript fraction of code.</returns>
		public override string GetScriptObjectClass()
		{
			return c_sScriptObjectClass;
		}
		#endregion

		#region Overriden Methods
		
		/// <summary>
		/// <b>ConstructorParameter</b> gets a list of constructor parameters
		/// which are associated with the client script object. 
		/// </summary>
		public override string ConstructorParameter
		{
			// Produces two quoted arguments, the popup's ID and the parent's client ID, for
			// example "Pop1","Btn1"; values are not escaped, so quotes inside them would break the
			// script.
			get { return string.Format(c_sConstructParameter, GetControlID(true), this.m_sParentControlId);}
		}
		#endregion
	}
}

using System;
using System.Web;
using System.Web.UI;

using CSetEnum = Syncfusion.Web.UI.WebControls.Tools.ToolBar.ItemLookCSSSet.EHtmlChildElements ;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar
{
	/// <summary>
	/// Summary description for ClientIDManager.
	/// </summary>
	public class ClientIDManager
	{
		// member attribs
		private string m_sClientID = string.Empty ;


		/// <summary>
		/// ClientIDManager constructor.
		/// </summary>
		/// <param name="sClientID">Control's client-side ID.</param>
		public ClientIDManager( string sClientID )
		{
			// Prefix for every child-element ID this manager builds.
			this.m_sClientID = sClientID ;
		}

		/// <summary>
		/// Method returning child-elements ID.
		/// </summary>
		/// <param name="eItem">A CSetEnum element.</param>
		/// <returns>The ID element of the enumeration type specified in the eItem parameter.</returns>
		public string GetClientID( CSetEnum eItem )
		{
			// A child ID is the control ID plus a fixed suffix, for example "tb1" with the image
			// cell gives "tb1_IC".
			string sClientID = this.m_sClientID + GetItemLookIDPart( eItem ) ;
			return sClientID ;
		}
		
		/// <summary>
		/// Method returning the ID part appended for a child element.
		/// </summary>
		/// <param name="elcLook">A CSetEnum element.</param>
		/// <returns>The ID suffix of the child element.</returns>
		protected static string GetItemLookIDPart( CSetEnum elcLook )
		{
			// Indexed by the enum's numeric value, so an undefined value throws
			// IndexOutOfRangeException.
			string sLookPart = c_asDefaultItemLooksIDParts[ (int) elcLook ];
			return sLookPart;
		}

		/// <summary>
		/// The order must match EHtmlChildElements. The first entry is empty so the element itself
		/// keeps the plain client ID.
		/// </summary>
		private static readonly string[] c_asDefaultItemLooksIDParts =
			{ 
				String.Empty,	// This
				"_IC",			// Image cell
				"_TC",			// Text cell
				"_ICCs",		// Selected ItemCell
				"_ICs",			// ItemCell
				"_TCs"			// Text cell selected
			};
	}
}

using System;
using System.Reflection;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// The helpers the tools controls share: those of the shared controls, and the client object
	/// naming of a control.
	/// </summary>
	public class CoreUtilities : Syncfusion.Web.UI.WebControls.Shared.Utilities
	{
		/// <summary>
		/// The name of the control's client script object: its ClientObjectId when one is set, else
		/// a name made from its client ID, as in _sfCaptcha1.
		/// </summary>
		public static string GetActualClientObjectId( Control ctrl )
		{
			PropertyInfo prop = ctrl.GetType().GetProperty( "ClientObjectId",
				BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase );
			string sID = ( prop != null && prop.CanRead ) ? prop.GetValue( ctrl, null ) as string : null;
			return IsStringEmpty( sID ) ? CommonClientScriptManager.BuildScriptObjectName( ctrl.ClientID ) : sID;
		}

		public static string GetActualClientObjectID( Control ctrl )
		{
			return GetActualClientObjectId( ctrl );
		}
	}
}

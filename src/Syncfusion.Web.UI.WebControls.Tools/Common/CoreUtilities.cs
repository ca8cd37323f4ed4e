using System;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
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

		/// <summary>
		/// Joins two parts of an element ID with an underscore; an empty first part gives the
		/// second alone.
		/// </summary>
		public static string CombineIDParts( string sFirst, string sSecond )
		{
			return IsStringEmpty( sFirst ) ? sSecond : sFirst + "_" + sSecond;
		}

		#region Serialization of the cores

		/// <summary>
		/// The type a field is stored as: a Unit is stored as its string.
		/// </summary>
		public static Type SerializationHelperGetDeserializedType( Type typeNonSerializable )
		{
			return ( typeof( Unit ) == typeNonSerializable ) ? typeof( string ) : typeNonSerializable;
		}

		/// <summary>
		/// Reads a stored value back: the string of a Unit gives the Unit.
		/// </summary>
		public static object SerializationHelperConvertDeserializedObjectDelegate( Type typeNonSerializable, object oNonSerializable )
		{
			return ( typeof( Unit ) == typeNonSerializable ) ? new Unit( (string)oNonSerializable ) : oNonSerializable;
		}

		/// <summary>
		/// Gives the value to store: a Unit as its string, such as "100px"; true when converted.
		/// </summary>
		public static bool SerializationHelperConvertToSerializableDelegate( Type typeField, object oVal, ref Type typeNew, ref object oNewVal )
		{
			bool bConverted = typeof( Unit ) == typeField;
			if( bConverted )
			{
				typeNew = typeof( string );
				oNewVal = ( (Unit)oVal ).ToString();
			}
			return bConverted;
		}

		#endregion
	}
}

using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.GenericDropDownControl
{
	/// <summary>
	/// Summary description for GenericDropDownClientScriptManager.
	/// </summary>
	internal class GenericDropDownClientScriptManager : CommonClientScriptManager
	{
		#region Constants and Enumerations

		// This enumeration is used for building script code that is necessary for client object construction.
		public enum EParam
		{
			/// <summary>
			/// Used as the key into ParamsStorage and as the index into c_asParamTemplates, so each
			/// value must match the position of its template in that array.
			/// </summary>
			PositionParent = 0,
			MAX
		};
		private static readonly string c_sDropDownElementTerminatorSuffix =
			"_Terminator";
		#endregion // Constants and Enumerations

		#region Scripts for object construction

		private const string c_sParamTemplate_PositionParent =
			"{0}.SetPositionParent({1});\n";

		/// <summary>
		/// Indexed by EParam value; a new EParam entry needs its template added here at the same
		/// position, or BuildControlConstructionParamsCode throws when that key is stored.
		/// </summary>
		private static readonly string[] c_asParamTemplates =
			{
				c_sParamTemplate_PositionParent
			};

		#endregion

		public GenericDropDownClientScriptManager( string sRootElID ,
			string sRootElClientID , string sScriptObj ) :
			base( sRootElID , sRootElClientID , sScriptObj )
		{
		}

		#region Properties

		protected Hashtable ParamsStorage
		{
			get
			{
				// Created lazily, so a control that never sets a construction parameter allocates
				// no table.
				if( null == m_htParams )
				{
					// The number of entries in this hashtable is very low (usually 1)
					// that is why we have such a low initialization capacity parameter.
					m_htParams = new Hashtable( 16 );
				}
				return( m_htParams );
			}
		}
		private Hashtable m_htParams = null;

		#endregion // Properties
		protected Hashtable ImagesStorage
		{
			get
			{
				if( null == m_htImages )
				{
					// Keys are image addresses and values are always null; the table serves only
					// as a set, so registering the same address twice emits it once.
					m_htImages = new Hashtable( 64 );
				}
				return( m_htImages );
			}
		}
		private Hashtable m_htImages = null;
		#region Public methods

		// Retrieves the ID of the "terminator" element of the control.
		// The "terminator" element is used by the IE5 popup script container.
		public string GetTerminatorID()
		{
			// Appends the suffix to the unqualified ID, e.g. "DD1" gives "DD1_Terminator".
			string sTerminatorID = GetControlID( false ) + 
				c_sDropDownElementTerminatorSuffix;
			return( sTerminatorID );
		}

		#endregion // Public methods

		#region Methods and properties from CommonClientScriptManager

		public override string GetScriptObjectClass()
		{
			return( c_sScriptObjectClass );
		}

		public override string ConstructorParameter
		{
			get
			{
				// For a script object named "dd1" this yields "dd1_Definition", the variable
				// emitted by BuildControlDefinitionCode.
				return string.Format( c_sConstructParameter , ScriptObjectName );
			}
		}

		public override string BuildControlConstructionParamsCode()
		{
			string sConstParamCode = string.Empty;
			// Hashtable order is unspecified, so the emitted setter calls must not depend on one
			// another's order. With no parameters set this returns an empty string.
			foreach( DictionaryEntry def in ParamsStorage )
			{
				// Keys are stored as boxed ints by SetConstructionParamInternal, so the cast
				// holds; an int outside the template array throws here, not when it is set.
				sConstParamCode += string.Format( c_asParamTemplates[ (int)def.Key ] , 
					ScriptObjectName , (string)def.Value );
			}
			return( sConstParamCode );
		}

		public override string BuildControlConstructionBaseCode()
		{
			string sBaseCode = string.Empty;
			// The definition variable is emitted before the base construction code, which refers
			// to it through ConstructorParameter.
			sBaseCode += this.BuildControlDefinitionCode();
			// call base method to finish up.
			sBaseCode += base.BuildControlConstructionBaseCode();
			return( sBaseCode );
		}

		#endregion // Methods and properties from CommonClientScriptManager

		public void SetConstructionParam( int nParam , int nVal )
		{
			// ToString uses the current culture; for plain integers this gives digits with an
			// optional leading minus.
			this.SetConstructionParamInternal( nParam , nVal.ToString() );
		}

		public void SetConstructionParam( int nParam , bool bVal )
		{
			this.SetConstructionParamInternal( nParam , 
				(bVal) ? JScriptTrue : JScriptFalse );
		}

		public void SetConstructionParam( int nParam , string sVal )
		{
			// The string is inserted into the script as is, so callers must pass it already quoted
			// or as a valid script expression.
			this.SetConstructionParamInternal( nParam , sVal );
		}

		internal virtual void SetupRenderingData( GenericDropDown gddcDropDownCtrl )
		{
		}

		#region internal methods

		internal void SetupImageRegistration( string sImageURL )
		{
			// Empty addresses are skipped so the client images array holds no blank entries.
			if( false == Utilities.IsStringEmpty( sImageURL ) )
			{
				Hashtable htStorage = ImagesStorage;
				htStorage[ sImageURL ] = null;
			}
		}

		#endregion // internal methods

		#region Private methods

		private void SetConstructionParamInternal( int nParam , string sVal )
		{
			Hashtable htStorage = ParamsStorage;
			// Setting the same parameter again replaces its value, so only the last call is
			// emitted.
			htStorage[ nParam ] = sVal;
		}

		// 'c_sControlDefinitionStartTemplate' template is used to build the visual 
		// part of the control.
		private const string c_sControlDefinitionStartTemplate =
			"var {0}_Definition = \n{{\n";
		// 'c_sControlDefinitionEnd' template is used to build the visual 
		// part of the control.
		private const string c_sControlDefinitionEnd =
			"}}\n";

		// 'c_sControlDefinition_ClientCtrlID' template is used to build the id 
		// of the client control.
		private const string c_sControlDefinition_ClientCtrlID =
			"\tID\t: \"{0}\",\n";

		// 'c_sControlDefinition_ImagesArray' template is used to build array of images.
		private const string c_sControlDefinition_ImagesArray =
			"\tImages\t: [{0}]\n";

		// 'c_sConstructParameter' template is used to define main script object for each control.
		private const string c_sConstructParameter =
			@"{0}_Definition";

		private const string c_sScriptObjectClass = "SF_DropDownCtrl";
		/// <summary>
		/// Construction Definition method build function
		/// </summary>
		private string BuildControlDefinitionCode()
		{
			string sDefinitionScriptCode = string.Empty;
			string sScriptObjName = this.ScriptObjectName;

			// Builds, for object "dd1": var dd1_Definition = { ID: "<client id>", Images: [...] }.
			sDefinitionScriptCode += string.Format(
				c_sControlDefinitionStartTemplate , sScriptObjName );
			sDefinitionScriptCode += string.Format( c_sControlDefinition_ClientCtrlID , 
				this.GetControlID( true ) );

			string sImagesArrayDef = this.BuildImagesArrayString( );
			sDefinitionScriptCode += string.Format( c_sControlDefinition_ImagesArray , 
				sImagesArrayDef );

			// The doubled braces in the template become a single "}" only because it passes
			// through string.Format.
			sDefinitionScriptCode += string.Format( c_sControlDefinitionEnd );

			return( sDefinitionScriptCode );
		}

		private string BuildImagesArrayString( )
		{
			string sImagesArrayCode = string.Empty;
			foreach( string sImageKey in ImagesStorage.Keys )
			{
				// Each address is wrapped in double quotes and followed by a comma, so the array
				// ends with a trailing comma. Addresses are not escaped, so a quote inside one
				// breaks the script.
				sImagesArrayCode += @"""";
				sImagesArrayCode += sImageKey;
				sImagesArrayCode += @""",";
			}
			return( sImagesArrayCode );
		}
		#endregion // Private methods
	}

}

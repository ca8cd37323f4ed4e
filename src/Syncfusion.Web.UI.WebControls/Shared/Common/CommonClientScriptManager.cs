using System;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Shared.Common
{
    /// <summary>
    /// TO manage client side script for the control
    /// </summary>
    public abstract class CommonClientScriptManager
    {
        public const string JScriptTrue = "true";
        public const string JScriptFalse = "false";

        private const string c_sScriptObjectNameTemplate = "_sf{0}";
        private const string c_sControlDeclarationTemplate = "window.{0}";
        
        private const string c_sControlConstructTemplate = "{0} = new {1}({2})\n";
        private const string c_sParamTemplate_Create = "{0}.Create();\n";

        /// <summary>
        /// The client class of the control: SF_ and the control's type name, unless a manager
        /// names its own.
        /// </summary>
        public virtual string GetScriptObjectClass()
        {
            return "SF_" + m_ctrlHost.GetType().Name;
        }

        private string m_sScriptObj = null;
        private string m_sControlClientID = null;
        private string m_sControlID = null;
        private Control m_ctrlHost = null;
        private bool m_bCreateDefinitionCode = false;
        private bool m_bAddCreateCodeToConstructor = true;

        public CommonClientScriptManager( Control ctrlHost, string sScriptObj )
            : this( ctrlHost.ID, ctrlHost.ClientID, sScriptObj )
        {
            m_ctrlHost = ctrlHost;
        }

        public CommonClientScriptManager( string sControlID, string sControlClientID, string sScriptObj)
        {
            m_sControlID = sControlID;
            m_sControlClientID = sControlClientID;

            // An explicit script object name wins. Otherwise the name is derived from the client
            // ID rather than the server ID.
            if ( Utilities.IsStringEmpty( sScriptObj ) )
            {
                m_sScriptObj = BuildScriptObjectName( sControlClientID );
            }
            else
            {
                m_sScriptObj = sScriptObj;
            }

        }
        /// <summary>
        /// The control the script is written for.
        /// </summary>
        public Control HostControl
        {
            get
            {
                return m_ctrlHost;
            }
        }

        /// <summary>
        /// Whether the construction code starts with the declaration of the script object.
        /// </summary>
        public bool CreateDefinitionCode
        {
            get { return m_bCreateDefinitionCode; }
            set { m_bCreateDefinitionCode = value; }
        }

        /// <summary>
        /// Whether the construction code ends with the call that creates the client object.
        /// </summary>
        public bool AddCreateCodeToConstructor
        {
            get { return m_bAddCreateCodeToConstructor; }
            set { m_bAddCreateCodeToConstructor = value; }
        }

        public string ScriptObjectName
        {
            get
            {
                return m_sScriptObj;
            }
        }

        public string SafeEventHandlerBase
        {
            get
            {
                string sScriptObjectName = ScriptObjectName;
                // Yields a prefix such as if(window['_sfTree1'])_sfTree1, so that a handler
                // appended as .Method() runs only once the client object exists.
                return "if(window['" + sScriptObjectName + "'])" + sScriptObjectName;
            }
        }
        
		public  string GetControlID( bool bClient)
		{
			return bClient ? m_sControlClientID : m_sControlID;
		}

        public string ControlConstructionCode
        {
            get
            {
                return BuildControlConstructionCode();
            }
        }

        /// <summary>
        /// Empty by default, so the constructor call has no arguments, as in new Class().
        /// </summary>
        public virtual string ConstructorParameter
        {
            get
            {
                return "";
            }
        }
        

        public virtual string BuildControlConstructionBaseCode()
        { 
            string sObjectDecl = BuildObjectDeclarationCode( ScriptObjectName );
            
            return String.Format( c_sControlConstructTemplate, sObjectDecl, GetScriptObjectClass(), ConstructorParameter );
        }

        public virtual string BuildControlConstructionParamsCode()
        { 
            return string.Empty;
        }

        /// <summary>
        /// Declares the script object, empty until the control is created: window._sfX = null;
        /// </summary>
        protected virtual string BuildControlDefinitionCode()
        {
            return BuildObjectDeclarationCode( ScriptObjectName ) + " = null;\n";
        }

        /// <summary>
        /// Loads the attributes (a script expression) into the script object, then creates it when
        /// asked.
        /// </summary>
        public virtual string BuildControlSetAttributesCode( string sAttributes, bool bAddCreateCode )
        {
            string sCode = ScriptObjectName + ".LoadAttributes(" + sAttributes + ");\n";
            if( bAddCreateCode )
            {
                sCode += BuildControlConstructionCreateCode();
            }
            return sCode;
        }

        public virtual string BuildControlConstructionCreateCode()
        { 
            return String.Format( c_sParamTemplate_Create, ScriptObjectName);
        }
       
        public static string BuildObjectDeclarationCode ( string sScriptObjectName )
        {
            return String.Format( c_sControlDeclarationTemplate, sScriptObjectName);
        }

        /// <summary>
        /// Order matters: the object is declared (when asked), constructed, then subclasses set
        /// parameters on it, then Create() runs last (unless left to the attributes code). Create uses the bare name, which resolves to the window property
        /// assigned first.
        /// </summary>
        private string BuildControlConstructionCode()
        {
            string sResult = string.Empty;

            if( CreateDefinitionCode )
            {
                sResult += BuildControlDefinitionCode();
            }

            sResult += BuildControlConstructionBaseCode();

            sResult += BuildControlConstructionParamsCode();

            if( AddCreateCodeToConstructor )
            {
   	            sResult += BuildControlConstructionCreateCode();
            }
            
            return sResult;
        }

        /// <summary>
        /// For example, "Tree1" with no service symbols becomes "_sfTree1".
        /// </summary>
        public static string BuildScriptObjectName( string sControlID )
        {
            string sCleanId = RemoveServiceSymbols( sControlID  );
            return String.Format( c_sScriptObjectNameTemplate, sCleanId);
        }

        private static string RemoveServiceSymbols(string sText)
        {
            return Utilities.RemoveServiceSymbols(sText);
        }
    }
}

using System;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
    /// <summary>
    /// TO manage client side script for the control
    /// </summary>
    abstract internal class CommonClientScriptManager
    {
        public const string JScriptTrue = "true";
        public const string JScriptFalse = "false";

        private const string c_sScriptObjectNameTemplate = "_sf{0}";
        private const string c_sControlDeclarationTemplate = "window.{0}";
        
        private const string c_sControlConstructTemplate = "{0} = new {1}({2})\n";
        private const string c_sParamTemplate_Create = "{0}.Create();\n";

        public abstract string GetScriptObjectClass();

        private string m_sScriptObj = null;
        private string m_sControlClientID = null;
        private string m_sControlID = null;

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
                string sSafeEventHandlerBase = "if(window['" + sScriptObjectName + "'])" + sScriptObjectName;

                return sSafeEventHandlerBase;
            }
        }
        
		public  string GetControlID( bool bClient)
		{
			string sControlID = bClient ? m_sControlClientID : m_sControlID;
			return sControlID;			    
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
            
            string sResult = String.Format( c_sControlConstructTemplate, sObjectDecl, GetScriptObjectClass(), ConstructorParameter );
            
            return sResult;
        }

        public virtual string BuildControlConstructionParamsCode()
        { 
            string sResult = string.Empty;

            return sResult;
        }

        public virtual string BuildControlConstructionCreateCode()
        { 
            string sResult = String.Format( c_sParamTemplate_Create, ScriptObjectName);
            
            return sResult;
        }
       
        public static string BuildObjectDeclarationCode ( string sScriptObjectName )
        {
            string sResult = String.Format( c_sControlDeclarationTemplate, sScriptObjectName);

            return sResult;
        }

        /// <summary>
        /// Order matters: the object is constructed, then subclasses set parameters on it, then
        /// Create() runs last. Create uses the bare name, which resolves to the window property
        /// assigned first.
        /// </summary>
        private string BuildControlConstructionCode()
        {
            string sResult = string.Empty;

            sResult += BuildControlConstructionBaseCode();

            sResult += BuildControlConstructionParamsCode();

   	        sResult += BuildControlConstructionCreateCode();
            
            return sResult;
        }

        /// <summary>
        /// For example, "Tree1" with no service symbols becomes "_sfTree1".
        /// </summary>
        public static string BuildScriptObjectName( string sControlID )
        {
            string sCleanId = RemoveServiceSymbols( sControlID  );
            string sResult = String.Format( c_sScriptObjectNameTemplate, sCleanId);

            return sResult;
        }

        private static string RemoveServiceSymbols(string sText)
        {
            string sResult = Utilities.RemoveServiceSymbols(sText);

            return sResult;
        }
    }
}

using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.HTML;

namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl
{
	/// <summary>
	/// It represents base class for upload client script managers
	/// which are able to generate client javascript (script object, property assignment and event subscriptions)
	/// on server side.
	/// </summary>
    internal abstract class UploadScriptManagerBase : CommonClientScriptManager
	{
        private System.Collections.Specialized.OrderedDictionary m_odDefinitionParams = new System.Collections.Specialized.OrderedDictionary();

        public UploadScriptManagerBase(Control ctrlHost, string sScriptObj)
			: base(ctrlHost, sScriptObj)
		{
			// Every upload script manager emits the definition code for its client script object.
			this.CreateDefinitionCode = true;
		}

        /// <summary>
        /// The upload control the script is written for.
        /// </summary>
        public System.Web.UI.WebControls.WebControl Upload
        {
            get { return (System.Web.UI.WebControls.WebControl)HostControl; }
        }

        /// <summary>
        /// The client object gets the control's client ID and its own name.
        /// </summary>
        public override string ConstructorParameter
        {
            get { return string.Format("\"{0}\",\"{1}\"", GetControlID(true), ScriptObjectName); }
        }

        /// <summary>
        /// A value of the definition the client object reads when it is created; the value is
        /// script.
        /// </summary>
        protected void AddAncillaryDefinitionParam(string sName, string sValue)
        {
            m_odDefinitionParams[sName] = sValue;
        }

        /// <summary>
        /// The controls (by ID, separated by ',' or ' ') whose click sends the uploads, given to
        /// the script by their client IDs.
        /// </summary>
        protected void SetupTriggers(string sTriggers)
        {
            System.Text.StringBuilder sbTriggers = new System.Text.StringBuilder();
            foreach (string sID in Syncfusion.Web.UI.WebControls.Shared.Common.Utilities.SplitString(sTriggers ?? "", new char[] { ',', ' ', ';' }))
            {
                if (Syncfusion.Web.UI.WebControls.Shared.Common.Utilities.IsStringEmpty(sID))
                    continue;
                Control ctrlTrigger = (Upload.NamingContainer != null) ? Upload.NamingContainer.FindControl(sID) : null;
                if (sbTriggers.Length > 0)
                    sbTriggers.Append(",");
                sbTriggers.AppendFormat("\"{0}\"", ctrlTrigger != null ? ctrlTrigger.ClientID : sID);
            }
            AddAncillaryDefinitionParam("Triggers", "[" + sbTriggers + "]");
        }

        /// <summary>
        /// Declares the script object, and its definition (window.{object}Definition) from the
        /// ancillary values.
        /// </summary>
        protected override string BuildControlDefinitionCode()
        {
            System.Text.StringBuilder sbDefinition = new System.Text.StringBuilder();
            foreach (System.Collections.DictionaryEntry entry in m_odDefinitionParams)
            {
                if (sbDefinition.Length > 0)
                    sbDefinition.Append(", ");
                sbDefinition.AppendFormat("{0}: {1}", entry.Key, entry.Value);
            }
            return base.BuildControlDefinitionCode() +
                BuildObjectDeclarationCode(ScriptObjectName) + "Definition = { " + sbDefinition + " };\n";
        }
	}

    internal class UploadBoxClientScriptManager : UploadScriptManagerBase
	{
        public UploadBoxClientScriptManager(UploadBox ctrlHostControl, string sScriptObj)
			: base(ctrlHostControl, sScriptObj)
		{
		}
	}
}

/*
 * Builds the client-side script definition for an UploadProgress control on top of
 * UploadScriptManagerBase. The definition step registers the host's triggers, then adds parameters
 * for popup mode, popup closing and the target URL, plus a client upload handler when one is set,
 * before the base class produces the final code. The script object class name is a fixed constant.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl
{
	using System.Web.UI;

	using Syncfusion.Web.UI.WebControls.Shared;
	
	internal class UploadProgressClientScriptManager : UploadScriptManagerBase
	{
		private const string c_sScriptObjectClass = "SF_UploadCont";

		private const string c_sDefinition_Url = "Url";

		private const string c_sDefinition_IsPopup = "IsPopup";

		private const string c_sDefinition_ClosePopup = "ClosePopup";

		private const string c_sDefinition_ClientSideEvent = "UploadEvent";

		#region constructor

		public UploadProgressClientScriptManager(UploadProgress ctrlHost, string sScriptObjID) : base(ctrlHost, sScriptObjID)
		{
		}

		#endregion

		#region properties

		public UploadProgress Upload
		{
			get
			{
				return (UploadProgress) base.Upload;
			}
		}

		#endregion

		#region methods

		#region overrides



		public override string GetScriptObjectClass()
		{
			return c_sScriptObjectClass;
		}

		protected override string BuildControlDefinitionCode()
		{
			this.SetupTriggers(this.Upload.Triggers);

			// IsPopup is the inverse of Inline, so an inline control emits false.
			string sIsPopup = (!this.Upload.Inline) ? "true" : "false";
			this.AddAncillaryDefinitionParam(c_sDefinition_IsPopup, string.Format("{0}", sIsPopup));

			string sIsCloseWindowHidden = (this.Upload.ClosePopup) ? "true" : "false";
			this.AddAncillaryDefinitionParam(c_sDefinition_ClosePopup, string.Format("{0}", sIsCloseWindowHidden));

			// The URL and the handler name are wrapped in double quotes as script string literals,
			// while the two flags above are emitted as bare true or false.
			this.AddAncillaryDefinitionParam(c_sDefinition_Url, string.Format("\"{0}\"", this.Upload.Url));

			// When ClientSideOnUpload is empty, no handler parameter is added at all.
			if(!Utilities.IsStringEmpty(this.Upload.ClientSideOnUpload))
			{
				this.AddAncillaryDefinitionParam(c_sDefinition_ClientSideEvent, string.Format("\"{0}\"", this.Upload.ClientSideOnUpload));
			}

			string sDef = base.BuildControlDefinitionCode();

			return sDef;
		}

		#endregion

		#endregion
	}
}

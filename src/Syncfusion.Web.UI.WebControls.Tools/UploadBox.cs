using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools.Upload.Controls.Designers;
using Syncfusion.Web.UI.WebControls.Tools.UploadControl;
using Utilities = Syncfusion.Web.UI.WebControls.Shared.Utilities;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// A box that sends a file to the server: a file input with its submit button, either in the
	/// page's form (PostbackOnUpload) or in a frame of its own. The file is read by the
	/// <see cref="UploadModule"/> as it arrives; the box checks it against its extension and size
	/// filters, moves an accepted file to its upload folder, and raises FileUploaded.
	/// </summary>
	[
	ToolboxData("<{0}:UploadBox runat=server></{0}:UploadBox>"),
	Designer(typeof(UploadBoxDesigner)),
	DefaultEvent("FileUploaded")
	]
	public class UploadBox : WebControl, IAutoFormat
	{
		#region Constants
		/// <summary>
		/// The query parameter of the box's frame page; its value is the box's UniqueID.
		/// </summary>
		private const string c_sFrameQueryParam = "UploadBoxFrame";
		private const string c_sFileIDPrefix = "file_";
		private const string c_sFrameFileName = "file";
		#endregion

		#region Fields
		private static readonly object s_evFileUploaded = new object();
		private UploadAutoFormatImpl m_afImpl;
		private UploadBoxRenderer m_renderer;
		private UploadFile m_ufPostedFile;
		private bool m_bRejectedBySize;
		private bool m_bRejectedByExtension;
		#endregion

		#region Constructor
		public UploadBox() : base(HtmlTextWriterTag.Div)
		{
		}
		#endregion

		#region Properties
		[Category("Behavior"), DefaultValue(""), Description("User-specified ID of the client script object.")]
		public string ClientObjectId
		{
			get { return (string)(ViewState["ClientObjectId"] ?? ""); }
			set { ViewState["ClientObjectId"] = value; }
		}

		[Category("Behavior"), DefaultValue(""), Description("Extensions of the files refused, separated by ';'.")]
		public string ExtensionsDeny
		{
			get { return (string)(ViewState["ExtensionsDeny"] ?? ""); }
			set { ViewState["ExtensionsDeny"] = value; }
		}

		[Category("Behavior"), DefaultValue(""), Description("Extensions of the only files accepted, separated by ';'; empty accepts all.")]
		public string ExtensionsAllow
		{
			get { return (string)(ViewState["ExtensionsAllow"] ?? ""); }
			set { ViewState["ExtensionsAllow"] = value; }
		}

		[Category("Behavior"), DefaultValue(0), Description("The largest file accepted, in kilobytes; 0 accepts any size.")]
		public int SizeFilter
		{
			get { return (int)(ViewState["SizeFilter"] ?? 0); }
			set { ViewState["SizeFilter"] = value; }
		}

		[Category("Behavior"), DefaultValue(false), Description("Whether the file is sent with the page's form, rather than from a frame of the box's own.")]
		public bool PostbackOnUpload
		{
			get { return (bool)(ViewState["PostbackOnUpload"] ?? false); }
			set { ViewState["PostbackOnUpload"] = value; }
		}

		[Category("Appearance"), DefaultValue(true), Description("Whether the Upload button is shown.")]
		public bool ShowSubmitButton
		{
			get { return (bool)(ViewState["ShowSubmitButton"] ?? true); }
			set { ViewState["ShowSubmitButton"] = value; }
		}

		[Category("Behavior"), DefaultValue(""), Description("The folder (a path of the site) an accepted file is moved to; empty leaves it to the FileUploaded handler.")]
		public string UploadFolder
		{
			get { return (string)(ViewState["UploadFolder"] ?? ""); }
			set { ViewState["UploadFolder"] = value; }
		}

		[Category("Appearance"), DefaultValue(""), Description("Style sheets of the site used in place of the default one, separated by ';'.")]
		public string CustomCSS
		{
			get { return (string)(ViewState["CustomCSS"] ?? ""); }
			set { ViewState["CustomCSS"] = value; }
		}

		[Category("Appearance"), DefaultValue("None"), Description("The predefined look of the box.")]
		public string AutoFormat
		{
			get { return (string)(ViewState["AutoFormat"] ?? "None"); }
			set { ViewState["AutoFormat"] = value; }
		}

		/// <summary>
		/// The file received with this request, or null.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UploadFile PostedFile
		{
			get { return m_ufPostedFile; }
		}

		/// <summary>
		/// Whether the file received was refused for its size.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool RejectedBySizeFilter
		{
			get { return m_bRejectedBySize; }
		}

		/// <summary>
		/// Whether the file received was refused for its extension.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool RejectedByExtensionFilter
		{
			get { return m_bRejectedByExtension; }
		}

		internal UploadAutoFormatImpl OwnAutoFormatImpl
		{
			get
			{
				if (m_afImpl == null)
					m_afImpl = new UploadAutoFormatImpl(this);
				return m_afImpl;
			}
		}

		private UploadBoxRenderer Renderer
		{
			get
			{
				if (m_renderer == null)
					m_renderer = new UploadBoxRenderer(this);
				return m_renderer;
			}
		}

		/// <summary>
		/// The name the file input posts under: its UniqueID beside the box's.
		/// </summary>
		private string FileFieldName
		{
			get { return UniqueID.Substring(0, UniqueID.Length - ID.Length) + c_sFileIDPrefix + ID; }
		}

		private bool IsFrameRequest
		{
			get { return Page != null && Page.Request.QueryString[c_sFrameQueryParam] == UniqueID; }
		}
		#endregion

		#region Events
		/// <summary>
		/// Raised when a file has been received and passed the filters.
		/// </summary>
		public event EventHandler FileUploaded
		{
			add { Events.AddHandler(s_evFileUploaded, value); }
			remove { Events.RemoveHandler(s_evFileUploaded, value); }
		}

		protected virtual void OnFileUploaded(EventArgs e)
		{
			EventHandler handler = (EventHandler)Events[s_evFileUploaded];
			if (handler != null)
				handler(this, e);
		}
		#endregion

		#region Methods
		/// <summary>
		/// The URL of the box's frame page: the page itself, asked for the box's frame.
		/// </summary>
		public string GetUrl()
		{
			return Page.Request.Path + "?" + c_sFrameQueryParam + "=" + HttpUtility.UrlEncode(UniqueID);
		}

		/// <summary>
		/// The class of the box: its CssClass, else its auto format's.
		/// </summary>
		public string GetCssClass()
		{
			if (!Utilities.IsStringEmpty(CssClass))
				return CssClass;
			return OwnAutoFormatImpl.GetCurrentAutoFormat().UploadBoxCssClass;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (Utilities.IsDesignTime())
				return;
			bool bFrame = IsFrameRequest;
			if (bFrame || Page.IsPostBack)
				ReceiveFile(bFrame ? c_sFrameFileName : FileFieldName);
			if (bFrame)
			{
				Page.Response.Clear();
				Page.Response.ContentType = "text/html";
				Page.Response.Write(GetFramePageHtml());
				Page.Response.End();
			}
		}

		/// <summary>
		/// Takes the file the module read for the field, if any: a file the filters refuse is
		/// kept back; an accepted one is moved to the upload folder, and FileUploaded raised.
		/// </summary>
		private void ReceiveFile(string sFieldName)
		{
			UploadEnabler enabler = UploadEnabler.Current;
			if (!enabler.GetIsUploaded(sFieldName))
				return;
			m_ufPostedFile = enabler.GetFile(sFieldName);
			if (!enabler.GetIsAllowFileUploading(ExtensionsDeny, ExtensionsAllow, (long)SizeFilter * 1024, sFieldName))
			{
				m_bRejectedBySize = UploadContext.Current.RejectedBySizeFilter;
				m_bRejectedByExtension = UploadContext.Current.RejectedByExtensionFilter;
				return;
			}
			if (!Utilities.IsStringEmpty(UploadFolder))
				enabler.MoveToUploadFolder(true, Page.MapPath(UploadFolder), sFieldName);
			OnFileUploaded(EventArgs.Empty);
		}

		/// <summary>
		/// The page of the box's frame: a form sending one file (with the box's filters) to the
		/// frame's own URL, and what became of the file last sent.
		/// </summary>
		private string GetFramePageHtml()
		{
			string sUrl = HttpUtility.HtmlAttributeEncode(GetUrl());
			StringBuilder sb = new StringBuilder();
			sb.Append("<!DOCTYPE html><html><head><title>Upload</title></head><body style=\"margin:0\">");
			sb.AppendFormat("<form method=\"post\" enctype=\"multipart/form-data\" action=\"{0}\">", sUrl);
			sb.AppendFormat("<input type=\"hidden\" name=\"{0}\" />", HttpUtility.HtmlAttributeEncode(ID + UploadFilter.IDSuffix_ExtentionDenyFilter + ExtensionsDeny));
			sb.AppendFormat("<input type=\"hidden\" name=\"{0}\" />", HttpUtility.HtmlAttributeEncode(ID + UploadFilter.IDSuffix_ExtentionAllowFilter + ExtensionsAllow));
			sb.AppendFormat("<input type=\"hidden\" name=\"{0}\" />", HttpUtility.HtmlAttributeEncode(ID + UploadFilter.IDSuffix_SizeFilter + SizeFilter));
			sb.AppendFormat("<input type=\"file\" name=\"{0}\" class=\"UploadInputFile\" />", c_sFrameFileName);
			if (m_ufPostedFile != null)
			{
				string sResult = m_bRejectedBySize ? "Refused (size): " : m_bRejectedByExtension ? "Refused (extension): " : "Uploaded: ";
				sb.AppendFormat("<span class=\"UploadResult\">{0}{1}</span>", sResult, HttpUtility.HtmlEncode(m_ufPostedFile.FileName));
			}
			sb.Append("</form></body></html>");
			return sb.ToString();
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			if (Page == null)
				return;
			UploadBoxRenderer renderer = Renderer;
			renderer.PreRender(renderer.PreRenderingContext);
			renderer.WebResourceManager.FlushRegistrationData();

			UploadBoxClientScriptManager scriptManager = renderer.ScriptManager;
			scriptManager.AddCreateCodeToConstructor = false;
			string sAttributes = string.Format("{{ id: \"{0}\", fileId: \"{1}\", frameId: \"{2}\" }}",
				ClientID, FileFieldName.Replace(IdSeparator, '_'), ClientID + "_frame");
			Page.ClientScript.RegisterStartupScript(typeof(UploadBox), ClientID,
				scriptManager.ControlConstructionCode + scriptManager.BuildControlSetAttributesCode(sAttributes, true), true);
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Class, GetCssClass());
			string sCssClass = CssClass;
			CssClass = string.Empty;
			base.AddAttributesToRender(writer);
			CssClass = sCssClass;
		}

		protected override void Render(HtmlTextWriter writer)
		{
			UploadBoxRenderer renderer = Renderer;
			renderer.Render(renderer.RenderingContext);
			base.Render(writer);
		}
		#endregion

		#region IAutoFormat
		[Browsable(false)]
		public string[] AutoFormats
		{
			get { return OwnAutoFormatImpl.AutoFormats; }
		}

		public string GetAutoFormatCSSLink(string sAutoFormat)
		{
			return OwnAutoFormatImpl.GetAutoFormatCSSLink(sAutoFormat);
		}

		[Browsable(false)]
		public bool HasItems
		{
			get { return true; }
		}

		public CommonAutoFormatBase GetCurrentAutoFormat()
		{
			return OwnAutoFormatImpl.GetCurrentAutoFormat();
		}
		#endregion
	}
}

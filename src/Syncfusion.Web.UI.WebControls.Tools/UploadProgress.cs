/*
 * Shows upload progress in two ways. On a normal render it draws a bar (an outer div holding an
 * inner div whose width is the percentage) and a text span. These are filled from the current
 * upload context after a post with files, and are hidden otherwise. Pre-render registers the
 * client script and a startup script that constructs the client object. When the page is requested
 * with a postBackID query value, OnLoad replaces the whole response with one plain-text line
 * describing the uploads under that ID, then ends the request. Both paths build their state
 * through GetInfo, which copies the control's text settings into an UploadInfo.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools.UploadControl;
using Utilities = Syncfusion.Web.UI.WebControls.Shared.Utilities;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Shows how the uploads of the page's form go: when a trigger sends the form, its script
	/// tags the post with a post-back ID and asks the page (Url) for the state of the uploads
	/// under that ID until they end; after the post, it shows how they ended.
	/// </summary>
	[ToolboxData("<{0}:UploadProgress runat=server></{0}:UploadProgress>")]
	public class UploadProgress : WebControl, IAutoFormat
	{
		#region Constants
		/// <summary>
		/// Name of the query value whose presence turns a request into a state query in OnLoad;
		/// only its presence is tested there, not its content.
		/// </summary>
		private const string c_sPostBackIDParam = "postBackID";
		private const string c_sScriptLink = "uploadprogress.js";
		private const string c_sDefaultCSSLink = "progress_default.css";
		private const string c_sBaseCSSLink = "progress_base.css";
		#endregion

		#region QueryStringCollection
		/// <summary>
		/// The query of a request asking for the state of uploads: postBackID (the IDs, separated
		/// by commas), lastPostBackID, inited and cancelled.
		/// </summary>
		public class QueryStringCollection : NameValueCollection
		{
			/// <summary>
			/// Wraps the request's query so that UploadContext.GetContextFromPostBack receives it
			/// as a collection of this type rather than the raw query.
			/// </summary>
			public QueryStringCollection(NameValueCollection nvcQuery) : base(nvcQuery)
			{
			}
		}
		#endregion

		#region Fields
		/// <summary>
		/// Created on first use by OwnAutoFormatImpl and kept for the control's lifetime; both the
		/// auto-format interface members and the CSS class fallback read through it.
		/// </summary>
		private UploadAutoFormatImpl m_afImpl;
		private UploadWebResourceManager m_wrmResources;
		#endregion

		#region Constructor
		/// <summary>
		/// Renders as a div, so AddAttributesToRender and RenderContents write into a div element.
		/// </summary>
		public UploadProgress() : base(HtmlTextWriterTag.Div)
		{
		}
		#endregion

		#region Properties
		[Category("Behavior"), DefaultValue(""), Description("IDs of the controls that send the form with its files, separated by ','; empty watches every sending of the form.")]
		public string Triggers
		{
			get { return (string)(ViewState["Triggers"] ?? ""); }
			set { ViewState["Triggers"] = value; }
		}

		[Category("Appearance"), DefaultValue(true), Description("Whether the progress shows in its place in the page, rather than over it.")]
		public bool Inline
		{
			get { return (bool)(ViewState["Inline"] ?? true); }
			set { ViewState["Inline"] = value; }
		}

		[Category("Behavior"), DefaultValue(true), Description("Whether the progress shown over the page closes when the uploads end.")]
		public bool ClosePopup
		{
			get { return (bool)(ViewState["ClosePopup"] ?? true); }
			set { ViewState["ClosePopup"] = value; }
		}

		[Category("Behavior"), DefaultValue(""), Description("The URL asked for the state of the uploads; empty asks the page itself.")]
		public string Url
		{
			get
			{
				// A missing value and an empty value both fall back to the current request path,
				// so by default the control queries the page it is on. With no Page (for example
				// at design time) the empty string is returned.
				string sUrl = (string)(ViewState["Url"] ?? "");
				if (Utilities.IsStringEmpty(sUrl) && Page != null)
					sUrl = Page.Request.Path;
				return sUrl;
			}
			set { ViewState["Url"] = value; }
		}

		[Category("Action"), DefaultValue(""), Description("Client-side function called with each new state of the uploads.")]
		public string ClientSideOnUpload
		{
			get { return (string)(ViewState["ClientSideOnUpload"] ?? ""); }
			set { ViewState["ClientSideOnUpload"] = value; }
		}

		[Category("Appearance"), DefaultValue("Uploading..."), Description("Text shown before the first state arrives.")]
		public string BeforeProgressText
		{
			get { return (string)(ViewState["BeforeProgressText"] ?? "Uploading..."); }
			set { ViewState["BeforeProgressText"] = value; }
		}

		[Category("Appearance"), DefaultValue("{percentage} ({currentsize} of {totalsize}), {speed}"), Description("Text shown while the files arrive; keys in braces are replaced by the state.")]
		public string ProgressText
		{
			get { return (string)(ViewState["ProgressText"] ?? "{percentage} ({currentsize} of {totalsize}), {speed}"); }
			set { ViewState["ProgressText"] = value; }
		}

		[Category("Appearance"), DefaultValue("Uploaded {totalsize} in {timetook}"), Description("Text shown when the files have arrived; keys in braces are replaced by the state.")]
		public string AfterProgressText
		{
			get { return (string)(ViewState["AfterProgressText"] ?? "Uploaded {totalsize} in {timetook}"); }
			set { ViewState["AfterProgressText"] = value; }
		}

		[Category("Appearance"), DefaultValue(""), Description("Text shown when a file is refused for its size.")]
		public string ErrorMessageOnSize
		{
			get { return (string)(ViewState["ErrorMessageOnSize"] ?? ""); }
			set { ViewState["ErrorMessageOnSize"] = value; }
		}

		[Category("Appearance"), DefaultValue(""), Description("Text shown when a file is refused for its extension.")]
		public string ErrorMessageOnExtension
		{
			get { return (string)(ViewState["ErrorMessageOnExtension"] ?? ""); }
			set { ViewState["ErrorMessageOnExtension"] = value; }
		}

		[Category("Appearance"), DefaultValue(""), Description("Style sheets of the site used in place of the default one, separated by ';'.")]
		public string CustomCSS
		{
			get { return (string)(ViewState["CustomCSS"] ?? ""); }
			set { ViewState["CustomCSS"] = value; }
		}

		[Category("Appearance"), DefaultValue("None"), Description("The predefined look of the progress.")]
		public string AutoFormat
		{
			get { return (string)(ViewState["AutoFormat"] ?? "None"); }
			set { ViewState["AutoFormat"] = value; }
		}

		[Browsable(false)]
		public bool UseAutoFormat
		{
			// Any value other than the exact string "None" counts as using an auto format; the
			// comparison is ordinal and case-sensitive.
			get { return AutoFormat != "None"; }
		}

		internal UploadAutoFormatImpl OwnAutoFormatImpl
		{
			get
			{
				// Lazy creation means the first reader, whether at render or design time, creates
				// the implementation bound to this control.
				if (m_afImpl == null)
					m_afImpl = new UploadAutoFormatImpl(this);
				return m_afImpl;
			}
		}

		private UploadWebResourceManager WebResourceManager
		{
			get
			{
				if (m_wrmResources == null)
					m_wrmResources = new UploadWebResourceManager(this);
				return m_wrmResources;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// A request asking for the state of uploads is answered with it, in place of the page.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			// The base OnLoad runs first so that Load handlers still fire even when the response
			// is then replaced.
			base.OnLoad(e);
			// Only a real request carrying postBackID is answered here; normal page requests,
			// posts and design-time rendering continue through the usual page life cycle.
			if (Page == null || Utilities.IsDesignTime() || Page.Request.QueryString[c_sPostBackIDParam] == null)
				return;
			// The contexts may be null or empty when nothing has been registered under the IDs
			// yet; GetInfo treats both as uploads that are just starting.
			UploadContextList arrContexts = UploadContext.GetContextFromPostBack(new QueryStringCollection(Page.Request.QueryString));
			UploadInfo info = GetInfo(arrContexts);
			// Clearing removes anything the page has already buffered, so the body holds only the
			// state line.
			Page.Response.Clear();
			Page.Response.ContentType = "text/plain";
			// The reply is four fields separated by '|' in a fixed order: status, percentage, CSS
			// class and text. The client script splits the reply on '|', so this order must stay
			// as it is. A '|' inside the text ends up in the last field.
			Page.Response.Write(string.Format("{0}|{1}|{2}|{3}", info.Status, info.Percent, info.UploadInfoCssClass, info.UploadInfoText));
			// Ending the response stops the page from rendering its markup after the state line.
			Page.Response.End();
		}

		/// <summary>
		/// The state of the uploads of the contexts; none yet is the state of uploads starting.
		/// </summary>
		private UploadInfo GetInfo(UploadContextList arrContexts)
		{
			UploadInfo info = new UploadInfo();
			info.BeforeProgressText = BeforeProgressText;
			info.ProgressText = ProgressText;
			info.AfterProgressText = AfterProgressText;
			info.ErrorMessageOnSize = ErrorMessageOnSize;
			info.ErrorMessageOnExtension = ErrorMessageOnExtension;
			// The second argument is true when the list is null or has no entries, so InitContext
			// is told that no upload has reported yet and the before-progress text is used.
			info.InitContext(arrContexts, arrContexts == null || arrContexts.Count == 0);
			return info;
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			if (Page == null)
				return;
			UploadWebResourceManager wrmResources = WebResourceManager;
			wrmResources.RegisterScriptControlBaseScriptSet();
			wrmResources.RegisterClientScriptResource(c_sScriptLink, EResourceScope.Global);
			// Flushing after both registrations writes out what was queued; any registration made
			// after this call would need another flush.
			wrmResources.FlushRegistrationData();
			UploadProgressClientScriptManager scriptManager = new UploadProgressClientScriptManager(this, "");
			// The startup script is keyed by ClientID, so each progress control on the page
			// registers its own construction code only once per request.
			Page.ClientScript.RegisterStartupScript(typeof(UploadProgress), ClientID, scriptManager.ControlConstructionCode, true);
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			// An explicit CssClass wins; when it is empty, the class comes from the current auto
			// format's progress class.
			writer.AddAttribute(HtmlTextWriterAttribute.Class, Utilities.IsStringEmpty(CssClass) ? OwnAutoFormatImpl.GetCurrentAutoFormat().UploadProgressCssClass : CssClass);
			string sCssClass = CssClass;
			// CssClass is emptied while the base writes its attributes so that it does not add a
			// second class attribute. It is restored straight after, so the property value and its
			// view state are unchanged.
			CssClass = string.Empty;
			base.AddAttributesToRender(writer);
			CssClass = sCssClass;
		}

		/// <summary>
		/// The bar and the text of the state: after a post with files, how the uploads ended;
		/// else hidden until the script shows them.
		/// </summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			UploadInfo info = null;
			// UploadContext.Current is set only on a request that carried an upload, so the bar
			// shows the final state after such a post and is otherwise left for the script to
			// fill.
			if (!Utilities.IsDesignTime() && UploadContext.Current != null)
			{
				UploadContextList arrContexts = new UploadContextList();
				arrContexts.Add(UploadContext.Current);
				info = GetInfo(arrContexts);
			}
			// Without state, the bar starts at zero width.
			int nPercent = info == null ? 0 : info.Percent;

			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_bar");
			writer.AddAttribute(HtmlTextWriterAttribute.Class, "UploadProgressBar");
			// The bar is hidden until the script has state to show, except at design time, where
			// it is always visible so the designer shows it.
			if (info == null && !Utilities.IsDesignTime())
				writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_value");
			writer.AddAttribute(HtmlTextWriterAttribute.Class, "UploadProgressBarValue");
			// The percentage is written straight into the width; for example, 42 gives a width of
			// 42%.
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, nPercent + "%");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.RenderEndTag();
			writer.RenderEndTag();

			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_info");
			// The span's class follows the state (for example, a different class for an error) and
			// defaults to UploadSpanNormal when there is none.
			writer.AddAttribute(HtmlTextWriterAttribute.Class, info == null ? "UploadSpanNormal" : info.UploadInfoCssClass);
			writer.RenderBeginTag(HtmlTextWriterTag.Span);
			// The text is HTML-encoded, so file names or messages inside it cannot add markup.
			if (info != null)
				writer.WriteEncodedText(info.UploadInfoText);
			writer.RenderEndTag();

			// Style links are written after the content; CustomCSS, when set, replaces the default
			// sheet while the base sheet is still used.
			CommonRendererBase.RenderControlBuiltinStyle(this, writer, WebResourceManager, CustomCSS, c_sDefaultCSSLink, c_sBaseCSSLink);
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

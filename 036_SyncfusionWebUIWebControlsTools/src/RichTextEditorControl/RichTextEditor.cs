using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Editor of HTML text: an editable area whose HTML comes back with the form. The area's
	/// script keeps a hidden field in step with it, holding the HTML escaped (so that the page's
	/// request validation lets it through), and the posted field, unescaped, is the new Html.
	/// </summary>
	[
	ToolboxData("<{0}:RichTextEditor runat=server></{0}:RichTextEditor>"),
	ValidationProperty("Html"),
	DefaultProperty("Html")
	]
	public class RichTextEditor : WebControl, IPostBackDataHandler
	{
		#region Constants
		private const string c_sScriptResource = "Syncfusion.Web.UI.WebControls.Tools.RichTextEditor.Scripts.rte.js";
		private const string c_sControlRootCssClass = "rteRoot";
		private const string c_sEditAreaSuffix = "_Editor";
		private const string c_sHtmlFieldSuffix = "_Html";
		private const string c_sAttachScript = "SF_RichTextEditor.Attach(\"{0}\");\n";
		#endregion

		#region Constructor
		public RichTextEditor() : base(HtmlTextWriterTag.Div)
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// The HTML text of the editor.
		/// </summary>
		[Bindable(true), Category("Behavior"), DefaultValue(""), Description("The HTML text of the editor.")]
		public string Html
		{
			get { return (string)(ViewState["Html"] ?? string.Empty); }
			set { ViewState["Html"] = value; }
		}

		/// <summary>
		/// The editor's text, the same value as <see cref="Html"/>.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string EditorText
		{
			get { return Html; }
			set { Html = value; }
		}

		/// <summary>
		/// Whether the text can be edited; a read-only editor shows its HTML as it is.
		/// </summary>
		[Bindable(true), Category("Behavior"), DefaultValue(true), Description("Whether the text can be edited.")]
		public bool Editable
		{
			get { return (bool)(ViewState["Editable"] ?? true); }
			set { ViewState["Editable"] = value; }
		}
		#endregion

		#region Overridden methods
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			if (Page != null && Editable)
			{
				Page.RegisterRequiresPostBack(this);
				Page.ClientScript.RegisterClientScriptResource(typeof(RichTextEditor), c_sScriptResource);
				Page.ClientScript.RegisterStartupScript(typeof(RichTextEditor), ClientID, string.Format(c_sAttachScript, ClientID), true);
			}
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			if (CssClass.Length == 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, c_sControlRootCssClass);
			base.AddAttributesToRender(writer);
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			if (!Editable)
			{
				writer.Write(Html);
				return;
			}
			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + c_sEditAreaSuffix);
			writer.AddAttribute(HtmlTextWriterAttribute.Class, c_sControlRootCssClass + "_area");
			writer.AddAttribute("contenteditable", "true");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.Write(Html);
			writer.RenderEndTag();

			writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + c_sHtmlFieldSuffix);
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			writer.AddAttribute(HtmlTextWriterAttribute.Value, HttpUtility.HtmlEncode(Html));
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
		}
		#endregion

		#region IPostBackDataHandler
		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			string sPosted = postCollection[postDataKey];
			if (sPosted == null)
				return false;
			sPosted = HttpUtility.HtmlDecode(sPosted);
			if (sPosted == Html)
				return false;
			Html = sPosted;
			return true;
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
		}
		#endregion
	}
}

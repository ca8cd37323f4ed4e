/*
 * Renders a div that holds toolbar rows, a contenteditable area with the HTML, and a hidden input
 * named by UniqueID that carries the HTML-encoded text. Only an editable editor registers for
 * postback data and for its scripts in OnPreRender. Its start-up script calls
 * SF_RichTextEditor.Attach with the ClientID and the resolved spell check handler URL. On
 * postback, LoadPostData decodes the field posted under UniqueID and stores it in Html when it
 * differs. A read-only editor writes Html straight into the div and posts nothing. Toolbar
 * visibility lives in view state under one key per toolbar.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Editor of HTML text: an editable area whose HTML comes back with the form. The area's
	/// script keeps a hidden field in step with it, holding the HTML escaped (so that the page's
	/// request validation lets it through), and the posted field, unescaped, is the new Html.
	/// Above the area stand the toolbars shown, with the buttons of the commands the browser's
	/// editing runs.
	/// </summary>
	[
	ToolboxData("<{0}:RichTextEditor runat=server></{0}:RichTextEditor>"),
	ValidationProperty("Html"),
	DefaultProperty("Html")
	]
	public class RichTextEditor : WebControl, IPostBackDataHandler
	{
		#region Constants
		/// <summary>
		/// The editor's own script, registered only for an editable editor.
		/// </summary>
		private const string c_sScriptResource = "Syncfusion.Web.UI.WebControls.Tools.RichTextEditor.Scripts.rte.js";
		/// <summary>
		/// Spell check script, registered only when the edit toolbar, which carries the SpellCheck
		/// button, is shown.
		/// </summary>
		private const string c_sSpellCheckScriptResource = "Syncfusion.Web.UI.WebControls.Tools.SpellCheck.Scripts.spellcheck.js";
		/// <summary>
		/// Default class of the root when CssClass is empty, and the prefix of the area, toolbar
		/// and button classes ("rteRoot_area", "rteRoot_tb", "rteRoot_button").
		/// </summary>
		private const string c_sControlRootCssClass = "rteRoot";
		/// <summary>
		/// Suffixes appended to ClientID for the ids of the editable area and the hidden field.
		/// </summary>
		private const string c_sEditAreaSuffix = "_Editor";
		private const string c_sHtmlFieldSuffix = "_Html";
		/// <summary>
		/// {0} takes the ClientID and {1} the resolved spell check handler URL.
		/// </summary>
		private const string c_sAttachScript = "SF_RichTextEditor.Attach(\"{0}\", \"{1}\");\n";

		/// <summary>
		/// The buttons of each toolbar, in EToolbar order: the commands the browser's editing runs,
		/// and the spell check (the spell check handler marks the misspelt words).
		/// </summary>
		private static readonly string[][] c_aasToolbarButtons = new string[][] {
			new string[] { EToolbarStandard.New.ToString(), EToolbarStandard.Print.ToString() },
			new string[] { nameof(EToolbarEdit.SpellCheck), EToolbarEdit.Undo.ToString(), EToolbarEdit.Redo.ToString(), EToolbarEdit.Cut.ToString(),
				EToolbarEdit.Copy.ToString(), EToolbarEdit.Paste.ToString(), EToolbarEdit.SelectAll.ToString() },
			new string[] { EToolbarFormat.Bold.ToString(), EToolbarFormat.Italic.ToString(), EToolbarFormat.Underline.ToString(),
				EToolbarFormat.Strike.ToString(), EToolbarFormat.LeftAligment.ToString(), EToolbarFormat.CenterAligment.ToString(),
				EToolbarFormat.RightAligment.ToString(), EToolbarFormat.JustifyAligment.ToString(), EToolbarFormat.OrderList.ToString(),
				EToolbarFormat.UnorderList.ToString(), EToolbarFormat.Indent.ToString(), EToolbarFormat.Outdent.ToString(),
				EToolbarFormat.Superscript.ToString(), EToolbarFormat.Subscript.ToString(), EToolbarFormat.Upper.ToString(),
				EToolbarFormat.Lower.ToString(), EToolbarFormat.Remove.ToString() },
			new string[] { EToolbarInsert.InsertImage.ToString(), EToolbarInsert.InsertDate.ToString(), EToolbarInsert.InsertTime.ToString(),
				EToolbarInsert.InsertRule.ToString(), EToolbarInsert.InsertParagraph.ToString(), EToolbarInsert.Link.ToString(),
				EToolbarInsert.Unlink.ToString() },
			new string[] { EToolbarTable.InsertTable.ToString() },
			new string[] { EToolbarStyle.ForeColor.ToString(), EToolbarStyle.BackColor.ToString() },
			new string[] { EToolbarTools.IncSize.ToString(), EToolbarTools.DecSize.ToString() },
			new string[] { } };
		#endregion

		#region Constructor
		/// <summary>
		/// The root element is a div.
		/// </summary>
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
			// Never returns null: an unset value gives an empty string.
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
			// When false, OnPreRender registers nothing and RenderContents writes only the Html.
			get { return (bool)(ViewState["Editable"] ?? true); }
			set { ViewState["Editable"] = value; }
		}

		[Category("Behavior"), DefaultValue(false), Description("Whether the text runs from right to left.")]
		public bool IsRTL
		{
			// Sets dir="rtl" on the editable area only; the toolbars keep the page direction.
			get { return (bool)(ViewState["IsRTL"] ?? false); }
			set { ViewState["IsRTL"] = value; }
		}

		[Category("Toolbars"), DefaultValue(true), Description("Whether the standard toolbar (new, print) is shown.")]
		public bool ShowStandardToolbar
		{
			get { return GetToolbarShown(EToolbar.Standard); }
			set { SetToolbarShown(EToolbar.Standard, value); }
		}

		[Category("Toolbars"), DefaultValue(true), Description("Whether the edit toolbar (undo, redo, clipboard) is shown.")]
		public bool ShowEditToolbar
		{
			get { return GetToolbarShown(EToolbar.Edit); }
			set { SetToolbarShown(EToolbar.Edit, value); }
		}

		[Category("Toolbars"), DefaultValue(true), Description("Whether the format toolbar is shown.")]
		public bool ShowFormatToolbar
		{
			get { return GetToolbarShown(EToolbar.Format); }
			set { SetToolbarShown(EToolbar.Format, value); }
		}

		[Category("Toolbars"), DefaultValue(true), Description("Whether the insert toolbar is shown.")]
		public bool ShowInsertToolbar
		{
			get { return GetToolbarShown(EToolbar.Insert); }
			set { SetToolbarShown(EToolbar.Insert, value); }
		}

		[Category("Toolbars"), DefaultValue(true), Description("Whether the table toolbar is shown.")]
		public bool ShowTableToolbar
		{
			get { return GetToolbarShown(EToolbar.Table); }
			set { SetToolbarShown(EToolbar.Table, value); }
		}

		[Category("Toolbars"), DefaultValue(true), Description("Whether the style toolbar (text and back colours) is shown.")]
		public bool ShowStyleToolbar
		{
			get { return GetToolbarShown(EToolbar.Style); }
			set { SetToolbarShown(EToolbar.Style, value); }
		}

		[Category("Toolbars"), DefaultValue(true), Description("Whether the tools toolbar (zoom) is shown.")]
		public bool ShowToolsToolbar
		{
			get { return GetToolbarShown(EToolbar.Tools); }
			set { SetToolbarShown(EToolbar.Tools, value); }
		}

		[Category("Toolbars"), DefaultValue(true), Description("Whether the help toolbar is shown.")]
		public bool ShowHelpToolbar
		{
			get { return GetToolbarShown(EToolbar.Help); }
			set { SetToolbarShown(EToolbar.Help, value); }
		}

		private bool GetToolbarShown(EToolbar eToolbar)
		{
			// Keys are "Show" + toolbar name + "Toolbar", so EToolbar.Edit reads
			// "ShowEditToolbar"; a toolbar that was never set is shown.
			return (bool)(ViewState["Show" + eToolbar + "Toolbar"] ?? true);
		}

		private void SetToolbarShown(EToolbar eToolbar, bool bShown)
		{
			// Builds the same key as GetToolbarShown, so the getter and the setter meet on one
			// view state entry.
			ViewState["Show" + eToolbar + "Toolbar"] = bShown;
		}
		#endregion

		#region Overridden methods
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			// Without a page, or when the editor is read-only, nothing is registered, so a
			// read-only editor takes no part in postback data loading.
			if (Page != null && Editable)
			{
				// Makes the page call LoadPostData on the next postback.
				Page.RegisterRequiresPostBack(this);
				Page.ClientScript.RegisterClientScriptResource(typeof(RichTextEditor), c_sScriptResource);
				if (GetToolbarShown(EToolbar.Edit))
					Page.ClientScript.RegisterClientScriptResource(typeof(SpellCheckControl), c_sSpellCheckScriptResource);
				// Keyed by ClientID so that each editor on the page gets its own attach call; the
				// true argument wraps it in script tags.
				Page.ClientScript.RegisterStartupScript(typeof(RichTextEditor), ClientID, string.Format(c_sAttachScript, ClientID, ResolveClientUrl(SpellCheckHandler.DefaultUrl)), true);
			}
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			// The default class is written only when CssClass is empty, so the root carries one
			// class attribute either way.
			if (CssClass.Length == 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, c_sControlRootCssClass);
			base.AddAttributesToRender(writer);
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			// A read-only editor writes Html unencoded as markup, with no toolbars, area or hidden
			// field.
			if (!Editable)
			{
				writer.Write(Html);
				return;
			}
			RenderToolbars(writer);
			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + c_sEditAreaSuffix);
			writer.AddAttribute(HtmlTextWriterAttribute.Class, c_sControlRootCssClass + "_area");
			// The area is editable in the browser, and its content is the raw Html.
			writer.AddAttribute("contenteditable", "true");
			if (IsRTL)
				writer.AddAttribute(HtmlTextWriterAttribute.Dir, "rtl");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.Write(Html);
			writer.RenderEndTag();

			writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
			// Named by UniqueID, which is the postDataKey the page passes to LoadPostData for this
			// control.
			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + c_sHtmlFieldSuffix);
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			// The field holds the HTML-encoded text, so "<b>x</b>" is held as
			// "&lt;b&gt;x&lt;/b&gt;"; LoadPostData decodes it again.
			writer.AddAttribute(HtmlTextWriterAttribute.Value, HttpUtility.HtmlEncode(Html));
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
		}

		/// <summary>
		/// A row of buttons for each toolbar shown that has any.
		/// </summary>
		private void RenderToolbars(HtmlTextWriter writer)
		{
			// The toolbar's integer value is the index into c_aasToolbarButtons, so the rows of
			// that table must stay in step with EToolbar.
			for (EToolbar eToolbar = EToolbar.Min; eToolbar < EToolbar.Max; eToolbar++)
			{
				string[] asButtons = c_aasToolbarButtons[(int)eToolbar];
				// Hidden toolbars, and rows with no buttons such as the last, empty row, produce
				// no markup at all.
				if (!GetToolbarShown(eToolbar) || asButtons.Length == 0)
					continue;
				writer.AddAttribute(HtmlTextWriterAttribute.Class, c_sControlRootCssClass + "_tb");
				// The toolbar and command names are the enum names, so the bold button carries
				// data-command="Bold".
				writer.AddAttribute("data-toolbar", eToolbar.ToString());
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				foreach (string sButton in asButtons)
				{
					writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
					writer.AddAttribute(HtmlTextWriterAttribute.Class, c_sControlRootCssClass + "_button");
					writer.AddAttribute("data-command", sButton);
					writer.AddAttribute(HtmlTextWriterAttribute.Title, sButton);
					writer.RenderBeginTag(HtmlTextWriterTag.Button);
					// Written encoded; it is the same text as the title.
					writer.WriteEncodedText(sButton);
					writer.RenderEndTag();
				}
				writer.RenderEndTag();
			}
		}
		#endregion

		#region IPostBackDataHandler
		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			// Null when the form carries no field of this name, which leaves Html as it was.
			string sPosted = postCollection[postDataKey];
			if (sPosted == null)
				return false;
			sPosted = HttpUtility.HtmlDecode(sPosted);
			// The decoded value is compared with the current Html, and equal text is not a change.
			if (sPosted == Html)
				return false;
			Html = sPosted;
			// Returning true makes the page call RaisePostDataChangedEvent, which does nothing
			// here.
			return true;
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
		}
		#endregion
	}
}

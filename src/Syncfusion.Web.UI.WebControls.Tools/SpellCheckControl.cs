using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.SpellChecker.Base;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Checks the spelling of the text of another control (a text box, or any element whose text
	/// the page edits): the text goes to the server, by callback or to the spell check handler, the
	/// misspelt words come back with suggestions, and the control's dialog offers to replace or
	/// ignore each. The words are looked up in the dictionary the settings name (the built-in US
	/// English word list by default).
	/// </summary>
	[
	ToolboxData("<{0}:SpellCheckControl runat=server></{0}:SpellCheckControl>"),
	Designer(typeof(SpellCheckControlDesigner))
	]
	public class SpellCheckControl : WebControl, ICallbackEventHandler
	{
		#region Constants
		private const string c_sScriptResource = "Syncfusion.Web.UI.WebControls.Tools.SpellCheck.Scripts.spellcheck.js";
		private string m_sCallbackResult = string.Empty;
		#endregion

		#region SpellCheckSetting
		/// <summary>
		/// The settings of a check, as the client sends them with the text: the dictionary, and the
		/// kinds of words skipped.
		/// </summary>
		public class SpellCheckSetting
		{
			/// <summary>
			/// A word list file (one word a line) of the site; empty for the built-in one.
			/// </summary>
			public string DictionaryPath { get; set; }
			public bool IgnoreUpperCaseWords { get; set; }
			public bool IgnoreAlphaNumericWords { get; set; }
			public bool IgnoreEmailAddress { get; set; }
			public bool IgnoreUrl { get; set; }

			public SpellCheckSetting()
			{
				DictionaryPath = string.Empty;
				IgnoreUpperCaseWords = true;
				IgnoreAlphaNumericWords = true;
				IgnoreEmailAddress = true;
				IgnoreUrl = true;
			}

			public string Serialize()
			{
				return new JavaScriptSerializer().Serialize(this);
			}

			/// <summary>
			/// Takes the settings the client sent; none (or none readable) leaves the defaults.
			/// </summary>
			public void Deserialize(string sSettings)
			{
				if (string.IsNullOrEmpty(sSettings))
					return;
				Dictionary<string, object> values;
				try
				{
					values = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(sSettings);
				}
				catch (ArgumentException)
				{
					return;
				}
				if (values == null)
					return;
				object o;
				if (values.TryGetValue("DictionaryPath", out o) && o is string) DictionaryPath = (string)o;
				if (values.TryGetValue("IgnoreUpperCaseWords", out o) && o is bool) IgnoreUpperCaseWords = (bool)o;
				if (values.TryGetValue("IgnoreAlphaNumericWords", out o) && o is bool) IgnoreAlphaNumericWords = (bool)o;
				if (values.TryGetValue("IgnoreEmailAddress", out o) && o is bool) IgnoreEmailAddress = (bool)o;
				if (values.TryGetValue("IgnoreUrl", out o) && o is bool) IgnoreUrl = (bool)o;
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// The ID of the control whose text is checked.
		/// </summary>
		[Category("Behavior"), DefaultValue(""), IDReferenceProperty, Description("The ID of the control whose text is checked.")]
		public string ControlToCheck
		{
			get { return (string)(ViewState["ControlToCheck"] ?? string.Empty); }
			set { ViewState["ControlToCheck"] = value; }
		}

		[Category("Behavior"), DefaultValue(ChannelMode.Callback), Description("Whether the text goes to the server by callback or to the spell check handler.")]
		public ChannelMode ChannelMode
		{
			get { return (ChannelMode)(ViewState["ChannelMode"] ?? ChannelMode.Callback); }
			set { ViewState["ChannelMode"] = value; }
		}

		[Category("Behavior"), DefaultValue(SpellCheckHandler.DefaultUrl), Description("The URL of the spell check handler.")]
		public string HttpHandlerUrl
		{
			get { return (string)(ViewState["HttpHandlerUrl"] ?? SpellCheckHandler.DefaultUrl); }
			set { ViewState["HttpHandlerUrl"] = value; }
		}

		/// <summary>
		/// The culture of the dialog's strings.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CultureInfo Culture
		{
			get { return (CultureInfo)(ViewState["Culture"] ?? CultureInfo.CurrentUICulture); }
			set { ViewState["Culture"] = value; }
		}

		[Category("Behavior"), DefaultValue(""), Description("A word list file of the site (one word a line); empty for the built-in one.")]
		public string DictionaryPath
		{
			get { return (string)(ViewState["DictionaryPath"] ?? string.Empty); }
			set { ViewState["DictionaryPath"] = value; }
		}

		[Category("Behavior"), DefaultValue(true), Description("Whether words in capitals are skipped.")]
		public bool IgnoreUpperCaseWords
		{
			get { return (bool)(ViewState["IgnoreUpperCaseWords"] ?? true); }
			set { ViewState["IgnoreUpperCaseWords"] = value; }
		}

		[Category("Behavior"), DefaultValue(true), Description("Whether words with digits are skipped.")]
		public bool IgnoreAlphaNumericWords
		{
			get { return (bool)(ViewState["IgnoreAlphaNumericWords"] ?? true); }
			set { ViewState["IgnoreAlphaNumericWords"] = value; }
		}

		[Category("Behavior"), DefaultValue(true), Description("Whether e-mail addresses are skipped.")]
		public bool IgnoreEmailAddress
		{
			get { return (bool)(ViewState["IgnoreEmailAddress"] ?? true); }
			set { ViewState["IgnoreEmailAddress"] = value; }
		}

		[Category("Behavior"), DefaultValue(true), Description("Whether web addresses and file paths are skipped.")]
		public bool IgnoreUrl
		{
			get { return (bool)(ViewState["IgnoreUrl"] ?? true); }
			set { ViewState["IgnoreUrl"] = value; }
		}

		/// <summary>
		/// The settings of the control's checks.
		/// </summary>
		[Browsable(false)]
		public SpellCheckSetting Settings
		{
			get
			{
				SpellCheckSetting settings = new SpellCheckSetting();
				settings.DictionaryPath = DictionaryPath;
				settings.IgnoreUpperCaseWords = IgnoreUpperCaseWords;
				settings.IgnoreAlphaNumericWords = IgnoreAlphaNumericWords;
				settings.IgnoreEmailAddress = IgnoreEmailAddress;
				settings.IgnoreUrl = IgnoreUrl;
				return settings;
			}
		}
		#endregion

		#region Checking
		/// <summary>
		/// The misspelt words of a text, in order, each with its suggestions, as JSON:
		/// [{"Word":"teh","Suggestions":["the",...]},...].
		/// </summary>
		public static string SpellCheck(string sText, SpellCheckSetting configuration)
		{
			SpellCheckerBase checker = CommonSpellCheckerEngine.EnsureLoadDictionary(configuration);
			List<Dictionary<string, object>> results = new List<Dictionary<string, object>>();
			HashSet<string> found = new HashSet<string>(StringComparer.Ordinal);
			lock (checker)
			{
				checker.IgnoreUpperCaseWords = configuration.IgnoreUpperCaseWords;
				checker.IgnoreAlphaNumericWords = configuration.IgnoreAlphaNumericWords;
				checker.IgnoreEmailAddress = configuration.IgnoreEmailAddress;
				checker.IgnoreUrl = configuration.IgnoreUrl;
				foreach (string sWord in checker.GetMisspelledWords(sText))
				{
					if (!found.Add(sWord)) continue;
					Dictionary<string, object> result = new Dictionary<string, object>();
					result["Word"] = sWord;
					result["Suggestions"] = checker.GetSuggestions(sWord);
					results.Add(result);
				}
			}
			return new JavaScriptSerializer().Serialize(results);
		}

		void ICallbackEventHandler.RaiseCallbackEvent(string eventArgument)
		{
			m_sCallbackResult = SpellCheck(eventArgument ?? string.Empty, Settings);
		}

		string ICallbackEventHandler.GetCallbackResult()
		{
			return m_sCallbackResult;
		}
		#endregion

		#region Rendering
		protected override HtmlTextWriterTag TagKey
		{
			get { return HtmlTextWriterTag.Div; }
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			if (Page == null) return;
			Page.ClientScript.RegisterClientScriptResource(typeof(SpellCheckControl), c_sScriptResource);
			JavaScriptSerializer js = new JavaScriptSerializer();
			Control ctrlTarget = Utilities.IsStringEmpty(ControlToCheck) || NamingContainer == null ? null : NamingContainer.FindControl(ControlToCheck);
			string sCallback = ChannelMode == ChannelMode.Callback ?
				"function(arg, context) { " + Page.ClientScript.GetCallbackEventReference(this, "arg", "SF_SpellCheck_Done", "context") + "; }" : "null";
			string sScript = string.Format(CultureInfo.InvariantCulture,
				"window.{0} = new SF_SpellCheck({1}, {2}, {3}, {4}, {{{5}, Title:{6}}}, {7});\n",
				Shared.Common.CommonClientScriptManager.BuildScriptObjectName(ClientID), js.Serialize(ClientID),
				js.Serialize(ctrlTarget != null ? ctrlTarget.ClientID : ControlToCheck), js.Serialize(ResolveClientUrl(HttpHandlerUrl)),
				Settings.Serialize(), new SpellCheckLocalizationProvider(this).Serialize(),
				js.Serialize(new SpellCheckLocalizationProvider(this).GetString(SpellCheckLocalizationProvider.Title, Culture)), sCallback);
			Page.ClientScript.RegisterStartupScript(typeof(SpellCheckControl), UniqueID, sScript, true);
		}

		/// <summary>
		/// The dialog, hidden until a check finds misspelt words.
		/// </summary>
		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			if (CssClass.Length == 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, "spellCheckDialog");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
			base.AddAttributesToRender(writer);
		}
		#endregion
	}

	/// <summary>
	/// The spell checkers of the dictionaries the checks name, each loaded once and kept for the
	/// application.
	/// </summary>
	internal static class CommonSpellCheckerEngine
	{
		private static readonly Dictionary<string, SpellCheckerBase> s_checkers = new Dictionary<string, SpellCheckerBase>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// The checker of the dictionary the settings name, its words loaded.
		/// </summary>
		public static SpellCheckerBase EnsureLoadDictionary(SpellCheckControl.SpellCheckSetting configuration)
		{
			string sPath = configuration.DictionaryPath ?? string.Empty;
			// A path of the site ("~/words.dic", "/words.dic") names a file of the site.
			HttpContext context = HttpContext.Current;
			if (context != null && (sPath.StartsWith("~") || sPath.StartsWith("/")))
				sPath = context.Server.MapPath(sPath);
			SpellCheckerBase checker;
			lock (s_checkers)
			{
				if (!s_checkers.TryGetValue(sPath, out checker))
				{
					checker = new SpellCheckerBase(new SpellCheckDictionary(sPath));
					s_checkers[sPath] = checker;
				}
			}
			// A word looked up loads the dictionary's words.
			lock (checker)
			{
				checker.HasError("a");
			}
			return checker;
		}
	}

	/// <summary>
	/// A word list (one word a line): a file of the site, or the built-in US English list.
	/// </summary>
	internal class SpellCheckDictionary : GrammarDictionaryBase
	{
		internal const string DefaultDictionaryResource = "Syncfusion.Web.UI.WebControls.Tools.SpellCheck.Dictionary.en_us.dic";

		private readonly string m_sPath;

		public SpellCheckDictionary(string sPath)
		{
			m_sPath = sPath;
		}

		internal override Stream GetDictionaryStream()
		{
			if (string.IsNullOrEmpty(m_sPath))
				return typeof(SpellCheckDictionary).Assembly.GetManifestResourceStream(DefaultDictionaryResource);
			return File.Exists(m_sPath) ? File.OpenRead(m_sPath) : null;
		}

		internal override Stream GetGrammarStream()
		{
			return null;
		}
	}
}

/*
 * Draws a progress bar as a root div that holds a fill div and, when shown, a centred text span.
 * Every setting is kept in view state, with a default from ProgressBarDefaults. The look object
 * from CurrentLook is either the chosen auto format or a plain default, and it styles the root,
 * the fill and the text while RenderContents builds them. Pre-render registers the client script,
 * and GetClientObjectPropertySettingScript writes the start-up values for the client object. Each
 * callback reaches RaiseCallbackEvent, which raises Callback so the page can set a new Value. The
 * fill and text elements get ids made from ClientID and fixed suffixes.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.ProgressBarControl;
using Syncfusion.Web.UI.WebControls.Tools.ProgressBarControl.Designers;
using static Syncfusion.Web.UI.CSSManager;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Shows how far a task has got: a bar filled to its value, in percent, with the value as
	/// text in it or in another element of the page; in waiting mode a bar of fixed width runs to
	/// and fro. Started on the client, it asks the server for its value by callback every
	/// <see cref="Frequency"/> milliseconds (the page sets the value in its <see cref="Callback"/>
	/// event) until the value is 100. Its look comes from its auto format.
	/// </summary>
	[
	ToolboxData("<{0}:ProgressBar runat=server></{0}:ProgressBar>"),
	DefaultProperty("Value"),
	Designer(typeof(ProgressBarDesigner))
	]
	public class ProgressBar : CallbackWebControl, IAutoFormat
	{
		#region Constants
		/// <summary>
		/// Name of the embedded script; OnPreRender registers it only when
		/// DetermineRenderClientScript returns true.
		/// </summary>
		private const string c_sScriptResource = "Syncfusion.Web.UI.WebControls.Tools.ProgressBar.Scripts.progressbar.js";
		private const string c_sAutoFormatNone = "None";
		/// <summary>
		/// Appended to ClientID for the ids of the fill div and the text span, so a client id "pb1"
		/// gives "pb1_Progress" and "pb1_Text".
		/// </summary>
		private const string c_sProgressSuffix = "_Progress";
		private const string c_sTextSuffix = "_Text";
		#endregion

		#region Fields
		/// <summary>
		/// Created on first use by OwnAutoFormatImpl and kept for the life of this instance.
		/// </summary>
		private ProgressBarAutoFormatImpl m_afiOwnAutoFormatImpl = null;
		/// <summary>
		/// Key of the Callback handler in Events; only its identity matters, and being static it is
		/// shared by all instances.
		/// </summary>
		private static readonly object EventCallback = new object();
		#endregion

		public ProgressBar() : base("__sfpb")
		{
		}

		#region Properties
		/// <summary>
		/// How far the task has got, in percent (0 to 100).
		/// </summary>
		[Category("Behavior"), Bindable(true), DefaultValue(ProgressBarDefaults.ProgressPercentage), Description("How far the task has got, in percent.")]
		public int Value
		{
			// Returns the default when nothing has been stored; stored values have already been
			// clamped by the setter.
			get { return (int)(ViewState["Value"] ?? ProgressBarDefaults.ProgressPercentage); }
			// Clamps into 0..100, so 150 is stored as 100 and -5 as 0; the rendered width and the
			// text rely on this range.
			set { ViewState["Value"] = Math.Max(0, Math.Min(100, value)); }
		}

		[Category("Behavior"), DefaultValue(ProgressBarDefaults.ProgressBarStyle), Description("Whether the bar shows a value or runs while waiting.")]
		public ProgressStyle ProgressBarStyle
		{
			// Read by Text, RenderContents and the start-up script; WaitingMode switches all three
			// to the running bar.
			get { return (ProgressStyle)(ViewState["ProgressBarStyle"] ?? ProgressBarDefaults.ProgressBarStyle); }
			set { ViewState["ProgressBarStyle"] = value; }
		}

		[Category("Appearance"), DefaultValue(ProgressBarDefaults.PBRightToLetf), Description("Whether the bar fills from the right.")]
		public PRightToLetf RightToLeft
		{
			get { return (PRightToLetf)(ViewState["RightToLeft"] ?? ProgressBarDefaults.PBRightToLetf); }
			set { ViewState["RightToLeft"] = value; }
		}

		[Category("Appearance"), DefaultValue(ProgressBarDefaults.PBTextStyle), Description("Whether the text shows the value, the value in percent or the bar's own text.")]
		public TextStyle TextStyle
		{
			// Ignored in waiting mode, where WaitingBarText is shown instead.
			get { return (TextStyle)(ViewState["TextStyle"] ?? ProgressBarDefaults.PBTextStyle); }
			set { ViewState["TextStyle"] = value; }
		}

		[Category("Appearance"), DefaultValue(ProgressBarDefaults.PBTextVisible), Description("Whether the text is shown.")]
		public TextVisible TextVisible
		{
			get { return (TextVisible)(ViewState["TextVisible"] ?? ProgressBarDefaults.PBTextVisible); }
			set { ViewState["TextVisible"] = value; }
		}

		[Category("Appearance"), DefaultValue(ProgressBarDefaults.ProgressBarText), Description("The text shown when the text style is None.")]
		public string ProgressBarText
		{
			get { return (string)(ViewState["ProgressBarText"] ?? ProgressBarDefaults.ProgressBarText); }
			set { ViewState["ProgressBarText"] = value; }
		}

		[Category("Appearance"), DefaultValue(ProgressBarDefaults.BackgroundCSS), Description("The CSS class of the bar's background.")]
		public string BackgroundCSS
		{
			get { return (string)(ViewState["BackgroundCSS"] ?? ProgressBarDefaults.BackgroundCSS); }
			set { ViewState["BackgroundCSS"] = value; }
		}

		[Category("Appearance"), DefaultValue(ProgressBarDefaults.ProgressCSS), Description("The CSS class of the filled part.")]
		public string ProgressCSS
		{
			get { return (string)(ViewState["ProgressCSS"] ?? ProgressBarDefaults.ProgressCSS); }
			set { ViewState["ProgressCSS"] = value; }
		}

		/// <summary>
		/// How often, in milliseconds, a started bar asks the server for its value.
		/// </summary>
		[Category("Behavior"), DefaultValue(ProgressBarDefaults.Frequency), Description("How often, in milliseconds, the bar asks the server for its value.")]
		public int Frequency
		{
			// No range is checked; the number is written as it is into the start-up script.
			get { return (int)(ViewState["Frequency"] ?? ProgressBarDefaults.Frequency); }
			set { ViewState["Frequency"] = value; }
		}

		[Category("Appearance"), DefaultValue(ProgressBarDefaults.WaitingBarText), Description("The text shown in waiting mode.")]
		public string WaitingBarText
		{
			get { return (string)(ViewState["WaitingBarText"] ?? ProgressBarDefaults.WaitingBarText); }
			set { ViewState["WaitingBarText"] = value; }
		}

		[Category("Appearance"), DefaultValue(ProgressBarDefaults.WaitingImageUrl), Description("The image of the running bar in waiting mode.")]
		public string WaitingImageUrl
		{
			get { return (string)(ViewState["WaitingImageUrl"] ?? ProgressBarDefaults.WaitingImageUrl); }
			set { ViewState["WaitingImageUrl"] = value; }
		}

		/// <summary>
		/// How many milliseconds the running bar of waiting mode takes a step.
		/// </summary>
		[Category("Behavior"), DefaultValue(ProgressBarDefaults.WaitingInterval), Description("How many milliseconds the running bar takes a step.")]
		public int WaitingInterval
		{
			get { return (int)(ViewState["WaitingInterval"] ?? ProgressBarDefaults.WaitingInterval); }
			set { ViewState["WaitingInterval"] = value; }
		}

		/// <summary>
		/// The width of the running bar of waiting mode, in percent of the whole.
		/// </summary>
		[Category("Appearance"), DefaultValue(ProgressBarDefaults.WaitingBarWidth), Description("The width of the running bar, in percent.")]
		public int WaitingBarWidth
		{
			// Used both as the fill width in percent during waiting mode and as the second
			// argument of StartWaiting.
			get { return (int)(ViewState["WaitingBarWidth"] ?? ProgressBarDefaults.WaitingBarWidth); }
			set { ViewState["WaitingBarWidth"] = value; }
		}

		[Category("Appearance"), DefaultValue(ProgressBarDefaults.UpdateText), Description("The text shown in the status bar while the bar asks for its value.")]
		public string UpdateText
		{
			get { return (string)(ViewState["UpdateText"] ?? ProgressBarDefaults.UpdateText); }
			set { ViewState["UpdateText"] = value; }
		}

		[Category("Appearance"), DefaultValue(ProgressBarDefaults.DispProgText), Description("Where the text is shown: in the bar, in another element, or both.")]
		public DisplayProgressText DisplayProgressText
		{
			get { return (DisplayProgressText)(ViewState["DisplayProgressText"] ?? ProgressBarDefaults.DispProgText); }
			set { ViewState["DisplayProgressText"] = value; }
		}

		[Category("Appearance"), DefaultValue(ProgressBarDefaults.DisplayProgressElementId), Description("The ID of the element the text is shown in.")]
		public string DisplayProgressElementId
		{
			// Sent to the client only when the text is visible and not limited to the inside of
			// the bar.
			get { return (string)(ViewState["DisplayProgressElementId"] ?? ProgressBarDefaults.DisplayProgressElementId); }
			set { ViewState["DisplayProgressElementId"] = value; }
		}

		[Category("Appearance"), DefaultValue(c_sAutoFormatNone), Description("Predefined set of colors, images and sizes.")]
		public string AutoFormat
		{
			get { return (string)(ViewState["AutoFormat"] ?? c_sAutoFormatNone); }
			set
			{
				// Names other than None that are not in the format list are ignored and the
				// previous value stays; the match is exact and case-sensitive. Reading
				// OwnAutoFormatImpl here creates the format helper if needed.
				if (value == c_sAutoFormatNone || Array.IndexOf(OwnAutoFormatImpl.AutoFormats, value) != -1)
					ViewState["AutoFormat"] = value;
			}
		}

		/// <summary>
		/// The text of the bar: its value, its value in percent, its own text, or in waiting mode
		/// the waiting text.
		/// </summary>
		[Browsable(false)]
		public string Text
		{
			get
			{
				// Waiting mode overrides TextStyle entirely.
				if (ProgressBarStyle == ProgressStyle.WaitingMode)
					return WaitingBarText;
				switch (TextStyle)
				{
					// Invariant culture keeps the digits fixed: Value 42 gives "42", and the
					// Percentage case gives "42%".
					case TextStyle.Value: return Value.ToString(CultureInfo.InvariantCulture);
					case TextStyle.Percentage: return Value.ToString(CultureInfo.InvariantCulture) + "%";
					// Any other text style, None included, shows ProgressBarText.
					default: return ProgressBarText;
				}
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Occurs when the bar asks for its value by callback: the page sets <see cref="Value"/>.
		/// </summary>
		public event CallbackEventHandler Callback
		{
			add { Events.AddHandler(EventCallback, value); }
			remove { Events.RemoveHandler(EventCallback, value); }
		}

		protected virtual void OnCallback(CallbackEventArgs e)
		{
			// Null when no handler was added, in which case nothing is raised.
			CallbackEventHandler handler = (CallbackEventHandler)Events[EventCallback];
			if (handler != null)
				handler(this, e);
		}
		#endregion

		#region Auto format
		internal ProgressBarAutoFormatImpl OwnAutoFormatImpl
		{
			get
			{
				if (m_afiOwnAutoFormatImpl == null)
					m_afiOwnAutoFormatImpl = new ProgressBarAutoFormatImpl(this);
				return m_afiOwnAutoFormatImpl;
			}
		}

		/// <summary>
		/// The look applied: the auto format's, or the plain one when no format is chosen.
		/// </summary>
		internal ProgressBarAutoFormatSettingBase CurrentLook
		{
			get
			{
				ProgressBarAutoFormatSettingBase afCurrent = OwnAutoFormatImpl.CurrentAutoFormat;
				// When the chosen format does not use auto format, a new default setting is made
				// on every read, so callers read this once.
				return afCurrent.UseAutoFormat ? afCurrent : new ProgressBarAutoFormatSetting_Default(this);
			}
		}

		string[] IAutoFormat.AutoFormats
		{
			get { return OwnAutoFormatImpl.AutoFormats; }
		}

		/// <summary>
		/// The bar's formats are styles and images set on its elements: none links a style sheet.
		/// </summary>
		string IAutoFormat.GetAutoFormatCSSLink(string sAutoFormat)
		{
			return string.Empty;
		}

		bool IAutoFormat.HasItems
		{
			get { return true; }
		}

		CommonAutoFormatBase IAutoFormat.GetCurrentAutoFormat()
		{
			return OwnAutoFormatImpl.CurrentAutoFormat;
		}
		#endregion

		#region Rendering
		protected override void RenderContents(HtmlTextWriter writer)
		{
			// Read once so that the root, the fill and the text are all styled by the same look
			// object.
			ProgressBarAutoFormatSettingBase look = CurrentLook;

			HtmlGenericControl hgcRoot = new HtmlGenericControl("div");
			if (!Utilities.IsStringEmpty(BackgroundCSS))
				hgcRoot.Attributes["class"] = BackgroundCSS;
			// Relative position makes the root the box that the absolutely placed text span is
			// measured against.
			HtmlGenericControlEx.SetStyle(hgcRoot, CSSStyle.Position, "relative");
			HtmlGenericControlEx.SetStyle(hgcRoot, CSSStyle.Height, look.ControlHeight.ToString(CultureInfo.InvariantCulture));
			// The width is set only when the look gives one; otherwise the root takes its width
			// from CSS or layout.
			if (!look.ControlWidth.IsEmpty)
				HtmlGenericControlEx.SetStyle(hgcRoot, CSSStyle.Width, look.ControlWidth.ToString(CultureInfo.InvariantCulture));
			if (RightToLeft == PRightToLetf.Yes)
				hgcRoot.Attributes["dir"] = "rtl";
			// The look's root style is applied after the control's own settings.
			look.SetProgressBarRootStyle(hgcRoot);

			HtmlGenericControl hgcProgress = new HtmlGenericControl("div");
			hgcProgress.ID = ClientID + c_sProgressSuffix;
			if (!Utilities.IsStringEmpty(ProgressCSS))
				hgcProgress.Attributes["class"] = ProgressCSS;
			bool bWaiting = ProgressBarStyle == ProgressStyle.WaitingMode;
			// The fill is sized by Value, or in waiting mode by WaitingBarWidth: Value 42 gives
			// "42%", and a waiting width of 20 gives "20%".
			int nFilled = bWaiting ? WaitingBarWidth : Value;
			HtmlGenericControlEx.SetStyle(hgcProgress, CSSStyle.Width, nFilled.ToString(CultureInfo.InvariantCulture) + "%");
			HtmlGenericControlEx.SetStyle(hgcProgress, CSSStyle.Height, "100%");
			// Floating to the right in right-to-left mode makes the fill grow from the right edge.
			hgcProgress.Style["float"] = (RightToLeft == PRightToLetf.Yes) ? "right" : "left";
			look.SetProgressBarStyle(hgcProgress);
			// The waiting image is set after the look's fill style, only in waiting mode and only
			// with a non-empty URL, which is resolved against the control's location.
			if (bWaiting && !Utilities.IsStringEmpty(WaitingImageUrl))
				HtmlGenericControlEx.SetStyle(hgcProgress, CSSStyle.BackgroundImage, "url(" + ResolveClientUrl(WaitingImageUrl) + ")");
			hgcRoot.Controls.Add(hgcProgress);

			// The inner span is built when the text is visible and not sent only to the external
			// element, so every placement other than ExternalControl draws it here.
			if (TextVisible == TextVisible.True && DisplayProgressText != DisplayProgressText.ExternalControl)
			{
				HtmlGenericControl hgcText = new HtmlGenericControl("span");
				hgcText.ID = ClientID + c_sTextSuffix;
				// Absolute position, left 0 and full width centre the text over the whole bar,
				// however far the fill reaches.
				HtmlGenericControlEx.SetStyle(hgcText, CSSStyle.Position, "absolute");
				HtmlGenericControlEx.SetStyle(hgcText, CSSStyle.Left, "0px");
				HtmlGenericControlEx.SetStyle(hgcText, CSSStyle.Width, "100%");
				HtmlGenericControlEx.SetStyleTextAlignment(hgcText, TextAlign.Center);
				look.SetProgressBarLabelStyle(hgcText);
				// InnerText is HTML-encoded on output, so text with markup characters shows as
				// typed.
				hgcText.InnerText = Text;
				hgcRoot.Controls.Add(hgcText);
			}
			hgcRoot.RenderControl(writer);
		}
		#endregion

		#region Callbacks
		protected override void OnPreRender(EventArgs e)
		{
			// UpdateText is handed to CallbackEnabler before the base pre-render runs; an empty
			// text leaves the status bar text as it is.
			if (!Utilities.IsStringEmpty(UpdateText))
				CallbackEnabler.StatusBarText = UpdateText;
			base.OnPreRender(e);
			if (DetermineRenderClientScript())
				WebResourceManager.RegisterControlResource(this, c_sScriptResource, typeof(ProgressBar));
		}

		protected override void RaiseCallbackEvent(string eventArgument)
		{
			base.RaiseCallbackEvent(eventArgument);
			// The base handling runs first; the page's handler then gets the raw callback argument
			// and can set Value.
			OnCallback(new CallbackEventArgs(eventArgument));
		}

		protected override string GetClientInstanceTypeName()
		{
			return "ProgressBarObject";
		}

		/// <summary>
		/// Hands the client object the bar's value, how often to ask for it and where else its
		/// text goes.
		/// </summary>
		protected override string GetClientObjectPropertySettingScript()
		{
			// The serializer turns strings into quoted, escaped JavaScript literals, so ids or
			// text that contain quotes cannot break the script.
			JavaScriptSerializer js = new JavaScriptSerializer();
			string sObj = GetActualClientObjectId();
			// The external element id is sent only when the text is visible and not kept inside
			// the bar; otherwise an empty string literal is sent.
			string sExternal = (TextVisible == TextVisible.True && DisplayProgressText != DisplayProgressText.InsideProgressBar) ?
				DisplayProgressElementId : string.Empty;
			// For client object x, Frequency 500, Value 42 and Percentage text this gives:
			// x.Frequency = 500; x.ExternalTextId = ""; x.SetProgress(42, "42%"); numbers use the
			// invariant culture.
			string sScript = string.Format(CultureInfo.InvariantCulture, "{0}.Frequency = {1}; {0}.ExternalTextId = {2}; {0}.SetProgress({3}, {4});\n",
				sObj, Frequency, js.Serialize(sExternal), Value, js.Serialize(Text));
			if (ProgressBarStyle == ProgressStyle.WaitingMode)
				sScript += string.Format(CultureInfo.InvariantCulture, "{0}.StartWaiting({1}, {2});\n", sObj, WaitingInterval, WaitingBarWidth);
			return sScript;
		}
		#endregion
	}
}

/*
 * Server side of a waiting popup that renders a hidden overlay and an optional cancel button after
 * its content, and hands its timing, alignment and event settings to a client object. Properties
 * keep their values in view state under fixed keys, with defaults from PopupDefaults. Pre-render
 * registers the scripts. At render time SetupCommonPopupAttributes writes the settings as custom
 * attributes, AddAttributesToRender adds the auto format's waiting image, and RenderContents
 * appends the overlay and button. The overlay's colour comes from GetDisabledColor, which falls
 * back from the popup's own colour to the auto format and then a default.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Shared.PopupControl;

namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// A popup shown while the page waits: aligned to its parent element or to the window, it
	/// greys out the element to disable, hides itself after its close time-out and, after its time
	/// span, offers a cancel button. Its auto format gives the waiting image and the colour of the
	/// disabled area.
	/// </summary>
	[
	ParseChildren(false),
	PersistChildren(true),
	ClientControlType("Syncfusion.Web.UI.WaitingPopup"),
	System.ComponentModel.Designer(typeof(WaitingPopupDesigner)),
	ToolboxData("<{0}:WaitingPopup runat=server></{0}:WaitingPopup>"),
	System.Drawing.ToolboxBitmap(typeof(Utilities), "ToolboxIcons.WaitingPopup.bmp")
	]
	public class WaitingPopup : PopupBase, IWaitingPopupSetup, IWaitingPopupRenderingData
	{
		#region Constants
		/// <summary>
		/// Suffixes joined to ClientID to form the overlay and cancel button ids, e.g. ClientID
		/// "wp1" gives "wp1_Disable" and "wp1_Cancel".
		/// </summary>
		private const string c_sOverlaySuffix = "_Disable";
		private const string c_sCancelButtonSuffix = "_Cancel";
		/// <summary>
		/// Each name serves both as the view-state key of its event property and as the attribute
		/// name it is rendered under.
		/// </summary>
		private const string c_sClientCEVAttribute_OnTimeOut = "OnTimeOut";
		private const string c_sClientCEVAttribute_OnCancelButtonClick = "OnCancelButtonClick";
		#endregion

		#region Properties
		[CategoryEx(CategoryExAttribute.ECategory.Behavior), Bindable(true), Browsable(true), DefaultValue(PopupDefaults.PositionParent),
		Description("Specifies whether to position the popup relative to the control or to the screen.")]
		public PopupPositionType PositionParent
		{
			// Stored in view state and sent to the client as its int value under "PositionParent".
			get { return (PopupPositionType)GetViewStateValue("PositionParent", PopupDefaults.PositionParent); }
			set { SetViewStateValue("PositionParent", value, PopupDefaults.PositionParent); }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Behavior), Bindable(true), Browsable(true), DefaultValue(PopupDefaults.Alignment),
		Description("The alignment of popup relative to the parent control.")]
		public PopupAlignType Alignment
		{
			get { return (PopupAlignType)GetViewStateValue("Alignment", PopupDefaults.Alignment); }
			set { SetViewStateValue("Alignment", value, PopupDefaults.Alignment); }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Layout), Bindable(true), Browsable(true), DefaultValue(PopupDefaults.OffsetX),
		Description("Offset along the X axis when aligning.")]
		public int OffsetX
		{
			get { return (int)GetViewStateValue("OffsetX", PopupDefaults.OffsetX); }
			set { SetViewStateValue("OffsetX", value, PopupDefaults.OffsetX); }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Layout), Bindable(true), Browsable(true), DefaultValue(PopupDefaults.OffsetY),
		Description("Offset along the Y axis when aligning.")]
		public int OffsetY
		{
			get { return (int)GetViewStateValue("OffsetY", PopupDefaults.OffsetY); }
			set { SetViewStateValue("OffsetY", value, PopupDefaults.OffsetY); }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Behavior), Bindable(true), Browsable(true), DefaultValue(PopupDefaults.DisableOnShowElementID),
		Description("Specifies the id of the element to be disabled when the popup is shown.")]
		public string DisableOnShowElementID
		{
			// Not sent as written: SetupCommonPopupAttributes passes it through
			// GetOutsideControlClientID first.
			get { return (string)GetViewStateValue("DisableOnShowElementID", PopupDefaults.DisableOnShowElementID); }
			set { SetViewStateValue("DisableOnShowElementID", value, PopupDefaults.DisableOnShowElementID); }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Behavior), Bindable(true), Browsable(true), DefaultValue(PopupDefaults.CloseTimeOut),
		Description("Specifies time, in milliseconds, after which the popup will be hidden.")]
		public int CloseTimeOut
		{
			get { return (int)GetViewStateValue("CloseTimeOut", PopupDefaults.CloseTimeOut); }
			set { SetViewStateValue("CloseTimeOut", value, PopupDefaults.CloseTimeOut); }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Behavior), Bindable(true), Browsable(true), DefaultValue(PopupDefaults.TimeSpan),
		Description("Specifies time, in milliseconds, after which the cancel button will be shown.")]
		public int TimeSpan
		{
			// A value of zero or below renders no cancel button at all; see RenderContents.
			get { return (int)GetViewStateValue("TimeSpan", PopupDefaults.TimeSpan); }
			set { SetViewStateValue("TimeSpan", value, PopupDefaults.TimeSpan); }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Appearance), Bindable(true), Browsable(true), DefaultValue(PopupDefaults.CancelButtonText),
		Description("The text of the cancel button.")]
		public string CancelButtonText
		{
			get { return (string)GetViewStateValue("CancelButtonText", PopupDefaults.CancelButtonText); }
			set { SetViewStateValue("CancelButtonText", value, PopupDefaults.CancelButtonText); }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Action), Bindable(true), Browsable(true), DefaultValue(PopupDefaults.OnCancelButtonClick),
		Description("Specifies the client side function to call when the cancel button is clicked.")]
		public string OnCancelButtonClick
		{
			get { return (string)GetViewStateValue(c_sClientCEVAttribute_OnCancelButtonClick, PopupDefaults.OnCancelButtonClick); }
			set { SetViewStateValue(c_sClientCEVAttribute_OnCancelButtonClick, value, PopupDefaults.OnCancelButtonClick); }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Action), Bindable(true), Browsable(true), DefaultValue(PopupDefaults.OnTimeOut),
		Description("Specifies the client side function to call after time out.")]
		public string OnTimeOut
		{
			get { return (string)GetViewStateValue(c_sClientCEVAttribute_OnTimeOut, PopupDefaults.OnTimeOut); }
			set { SetViewStateValue(c_sClientCEVAttribute_OnTimeOut, value, PopupDefaults.OnTimeOut); }
		}

		/// <summary>
		/// The colour of the disabled area; empty takes the colour of the auto format, or silver.
		/// </summary>
		[CategoryEx(CategoryExAttribute.ECategory.Appearance), Bindable(true), Browsable(true), DefaultValue(typeof(Color), PopupDefaults.DisabledBackgroundColorStr),
		Description("Specifies color of disabled background element.")]
		public Color DisabledBackgroundColor
		{
			get { return (Color)GetViewStateValue("DisabledBackgroundColor", PopupDefaults.DisabledBackgroundColor); }
			set { SetViewStateValue("DisabledBackgroundColor", value, PopupDefaults.DisabledBackgroundColor); }
		}

		/// <summary>
		/// How opaque the disabled area is, in percent.
		/// </summary>
		[CategoryEx(CategoryExAttribute.ECategory.Appearance), Bindable(true), Browsable(true), DefaultValue(PopupDefaults.Transparency),
		Description("Specifies how opaque the disabled background element is, in percent.")]
		public int Transparency
		{
			// Not range-checked: CreateDisabledEffectElement divides by 100, so 40 gives opacity
			// 0.4 and 150 gives 1.5.
			get { return (int)GetViewStateValue("Transparency", PopupDefaults.Transparency); }
			set { SetViewStateValue("Transparency", value, PopupDefaults.Transparency); }
		}
		#endregion

		#region Overridden Methods
		internal override PopupBaseAutoFormatImpl CreateautoFormatImpl()
		{
			return new WaitPopupAutoFormatImpl(this);
		}

		internal override PopupClientScriptManager CreateClientScriptManager()
		{
			// The client object is created under ClientObjectId, with the class name and
			// constructor parameter from WaitingPopupClientScriptManager.
			return new WaitingPopupClientScriptManager(this, ClientObjectId);
		}

		protected override void OnPreRender(EventArgs e)
		{
			// The scripts are registered on every pre-render, before the base class's own
			// pre-render work.
			RegisterResourceFiles();
			base.OnPreRender(e);
		}

		protected override void RegisterResourceFiles()
		{
			WaitingPopupWebResourceManager wrmResources = new WaitingPopupWebResourceManager(this);
			wrmResources.RegisterStandardCommonScriptSet();
			// waitpopup.js is registered as an embedded resource of this control, on top of the
			// common script set.
			wrmResources.RegisterClientScriptResource("waitpopup.js", EResourceScope.EmbeddedSpecific);
			wrmResources.FlushRegistrationData();
		}

		/// <summary>
		/// The popup's markup holds, after its content, the area laid over the element to disable and,
		/// with a time span, the cancel button.
		/// </summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			base.RenderContents(writer);
			// The overlay is rendered in every case, even with no element to disable, and starts
			// hidden.
			CreateDisabledEffectElement().RenderControl(writer);
			if (TimeSpan > 0)
			{
				// An input of type button, so clicking it does not submit the form.
				HtmlInputButton btnCancel = new HtmlInputButton("button");
				btnCancel.ID = ClientID + c_sCancelButtonSuffix;
				btnCancel.Value = CancelButtonText;
				// Rendered with display none, so it stays invisible until something on the client
				// changes its style.
				HtmlGenericControlEx.SetStyle(btnCancel, CSSManager.CSSStyle.Display, "none");
				btnCancel.RenderControl(writer);
			}
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender(writer);
			// No image is written without auto format, or when the setting is not a
			// WaitPopupAutoFormatSettingBase, has no image name, or the control has no Page.
			if (UseAutoFormat)
			{
				// The waiting image of the format stands in the middle of the popup.
				IAutoFormat iAutoFormat = this;
				WaitPopupAutoFormatSettingBase afSetting = iAutoFormat.GetCurrentAutoFormat() as WaitPopupAutoFormatSettingBase;
				if (afSetting != null && !Utilities.IsStringEmpty(afSetting.WaitingImageName) && Page != null)
				{
					// GetWebResourceUrl needs the Page, hence the check above; HtmlTextWriter
					// wraps a BackgroundImage value in url(...) itself.
					string sUrl = Page.ClientScript.GetWebResourceUrl(typeof(WaitingPopup), afSetting.GetWaitingImageFullResourcePath());
					writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundImage, sUrl);
					writer.AddStyleAttribute("background-position", "center");
					writer.AddStyleAttribute("background-repeat", "no-repeat");
				}
			}
		}

		protected override void SetupCommonPopupAttributes()
		{
			base.SetupCommonPopupAttributes();
			// Above the disabled area (998).
			HtmlGenericControlEx.SetStyle(this, CSSManager.CSSStyle.ZIndex, "999");
			// Handler names are written only when set, so an empty property leaves the attribute
			// off entirely.
			if (!Utilities.IsStringEmpty(OnTimeOut))
				Attributes.Add(c_sClientCEVAttribute_OnTimeOut, OnTimeOut);
			if (!Utilities.IsStringEmpty(OnCancelButtonClick))
				Attributes.Add(c_sClientCEVAttribute_OnCancelButtonClick, OnCancelButtonClick);

			// These keys are the names the client object receives: Alignment goes as "Align" and
			// the element id as "DisableOnShowElID", and both enums go as their int values.
			ScriptDataWriter.SetCustomAttribute(this, "OffsetX", OffsetX);
			ScriptDataWriter.SetCustomAttribute(this, "OffsetY", OffsetY);
			ScriptDataWriter.SetCustomAttribute(this, "Align", (int)Alignment);
			ScriptDataWriter.SetCustomAttribute(this, "PositionParent", (int)PositionParent);
			ScriptDataWriter.SetCustomAttribute(this, "CloseTimeOut", CloseTimeOut);
			ScriptDataWriter.SetCustomAttribute(this, "TimeSpan", TimeSpan);
			ScriptDataWriter.SetCustomAttribute(this, "DisableOnShowElID", GetOutsideControlClientID(DisableOnShowElementID));
		}
		#endregion

		#region Disabled area
		/// <summary>
		/// The colour the disabled area is greyed in: the popup's own, else its auto format's.
		/// </summary>
		internal Color GetDisabledColor()
		{
			// An explicit colour wins over any auto format, even with UseAutoFormat on.
			if (!DisabledBackgroundColor.IsEmpty)
				return DisabledBackgroundColor;
			// The as-cast yields null for a setting of any other type, which is then treated like
			// having no auto format.
			WaitPopupAutoFormatSettingBase afSetting = UseAutoFormat ? ((IAutoFormat)this).GetCurrentAutoFormat() as WaitPopupAutoFormatSettingBase : null;
			return afSetting != null ? afSetting.DisableBackColor : PopupDefaults.DisabledBackgroundColor_Default;
		}

		private HtmlGenericControl CreateDisabledEffectElement()
		{
			HtmlGenericControl hgcElement = new HtmlGenericControl("div");
			hgcElement.ID = ClientID + c_sOverlaySuffix;
			// Placed absolutely at left 0 and top 0; no width or height is set here.
			HtmlGenericControlEx.SetStyle(hgcElement, CSSManager.CSSStyle.Position, "absolute");
			HtmlGenericControlEx.SetStyleVisibilityOn(hgcElement, false);
			// Below the popup (999).
			HtmlGenericControlEx.SetStyle(hgcElement, CSSManager.CSSStyle.ZIndex, "998");
			HtmlGenericControlEx.SetStyle(hgcElement, CSSManager.CSSStyle.Left, "0px");
			HtmlGenericControlEx.SetStyle(hgcElement, CSSManager.CSSStyle.Top, "0px");
			// ColorTranslator.ToHtml gives either a colour name or a #RRGGBB string.
			HtmlGenericControlEx.SetStyle(hgcElement, CSSManager.CSSStyle.BackgroundColor, ColorTranslator.ToHtml(GetDisabledColor()));
			// Formatted with the invariant culture so the decimal point stays a dot; under a
			// comma-decimal culture, 40 would otherwise become "0,4".
			hgcElement.Style["opacity"] = (Transparency / 100.0).ToString(System.Globalization.CultureInfo.InvariantCulture);
			return hgcElement;
		}
		#endregion
	}
}

namespace Syncfusion.Web.UI.WebControls.Shared.PopupControl
{
	/// <summary>
	/// Writes the client object of the shared waiting popup (SF_WaitingPopup of waitpopup.js).
	/// </summary>
	internal class WaitingPopupClientScriptManager : PopupClientScriptManager
	{
		private const string c_sScriptObjectClass = "SF_WaitingPopup";

		public WaitingPopupClientScriptManager(PopupBase ctrlPopup, string sScriptObj) : base(ctrlPopup, sScriptObj)
		{
		}

		public override string GetScriptObjectClass()
		{
			return c_sScriptObjectClass;
		}

		public override string ConstructorParameter
		{
			// Wraps the id in double quotes so the constructor receives it as a script string
			// literal, e.g. an id wp1 becomes "wp1" with its quotes.
			get { return "\"" + GetControlID(true) + "\""; }
		}
	}
}

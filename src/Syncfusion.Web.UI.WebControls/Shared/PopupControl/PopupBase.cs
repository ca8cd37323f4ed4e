using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Shared.PopupControl
{
	/// <summary>
	/// Base of the shared popups: a panel rendered hidden and absolutely placed, shown by its
	/// client object. Its look comes from its auto format; the data its script reads is written
	/// through <see cref="ScriptDataWriter"/> and handed to the client object after the page is
	/// built.
	/// </summary>
	public abstract class PopupBase : Panel, IAutoFormat
	{
		#region Declarations
		private const string c_sClientCEVAttribute_OnBeforePopup = "OnBeforePopup";
		private const string c_sClientCEVAttribute_OnAfterPopup = "OnAfterPopup";
		private const string c_sClientCEVAttribute_OnCloseUp = "OnCloseUp";
		private const string c_sClientDataAttribute_InitiallyShown = "InitShown";
		private const string c_sAutoFormatDefault = "None";

		private bool m_bRegisterClientConstructionCode = true;
		private ClientScriptDataWriter m_oDataWriter = null;
		private PopupBaseAutoFormatImpl m_afiOwnAutoFormatImpl = null;
		#endregion

		#region Public Properties
		[
		Bindable(true),
		Browsable(true),
		Description("User-specified ID of client script object."),
		CategoryEx(CategoryExAttribute.ECategory.Behavior),
		DefaultValue(PopupDefaults.ClientObjectId)
		]
		public string ClientObjectId
		{
			get { return (string)GetViewStateValue("ClientObjectId", PopupDefaults.ClientObjectId); }
			set { SetViewStateValue("ClientObjectId", value != null ? value.Trim() : string.Empty, PopupDefaults.ClientObjectId); }
		}

		[
		DefaultValue(PopupDefaults.OnBeforePopup),
		Browsable(true),
		Bindable(true),
		Description("Client-side function will be called before Popup gets shown. This can be any valid client script."),
		CategoryEx(CategoryExAttribute.ECategory.Action)
		]
		public string OnBeforePopup
		{
			get { return (string)GetViewStateValue(c_sClientCEVAttribute_OnBeforePopup, PopupDefaults.OnBeforePopup); }
			set { SetViewStateValue(c_sClientCEVAttribute_OnBeforePopup, value, PopupDefaults.OnBeforePopup); }
		}

		[
		DefaultValue(PopupDefaults.OnPopup),
		Browsable(true),
		Bindable(true),
		Description("Client-side function will be called after the Popup gets shown. This can be any valid client script."),
		CategoryEx(CategoryExAttribute.ECategory.Action)
		]
		public string OnPopup
		{
			get { return (string)GetViewStateValue(c_sClientCEVAttribute_OnAfterPopup, PopupDefaults.OnPopup); }
			set { SetViewStateValue(c_sClientCEVAttribute_OnAfterPopup, value, PopupDefaults.OnPopup); }
		}

		[
		DefaultValue(PopupDefaults.OnCloseUp),
		Browsable(true),
		Bindable(true),
		Description("Client-side function will be called after this Popup gets closed. This can be any valid client script."),
		CategoryEx(CategoryExAttribute.ECategory.Action)
		]
		public string OnCloseUp
		{
			get { return (string)GetViewStateValue(c_sClientCEVAttribute_OnCloseUp, PopupDefaults.OnCloseUp); }
			set { SetViewStateValue(c_sClientCEVAttribute_OnCloseUp, value, PopupDefaults.OnCloseUp); }
		}

		[
		Bindable(true),
		Browsable(true),
		DefaultValue(PopupDefaults.InitiallyShown),
		Description("Get/set value, which indicate to show this Popup after page loaded."),
		CategoryEx(CategoryExAttribute.ECategory.Behavior)
		]
		public bool InitiallyShown
		{
			get { return (bool)GetViewStateValue("InitiallyShown", PopupDefaults.InitiallyShown); }
			set { SetViewStateValue("InitiallyShown", value, PopupDefaults.InitiallyShown); }
		}

		/// <summary>
		/// The name of the auto format giving the popup its look; "None" leaves the look to the page.
		/// A name the popup has no format of is ignored.
		/// </summary>
		[
		Bindable(true),
		Browsable(true),
		Description("Predefined set of colors, border styles, and other settings."),
		CategoryEx(CategoryExAttribute.ECategory.Appearance),
		DefaultValue(c_sAutoFormatDefault)
		]
		public virtual string AutoFormat
		{
			get { return (string)GetViewStateValue("AutoFormat", c_sAutoFormatDefault); }
			set
			{
				if (value == c_sAutoFormatDefault || Array.IndexOf(OwnAutoFormatImpl.AutoFormats, value) != -1)
					SetViewStateValue("AutoFormat", value, c_sAutoFormatDefault);
			}
		}

		/// <summary>
		/// Whether the look of the current auto format is applied.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool UseAutoFormat
		{
			get
			{
				CommonAutoFormatBase afCurrent = OwnAutoFormatImpl.GetCurrentAutoFormat();
				return afCurrent != null && afCurrent.UseAutoFormat;
			}
		}

		internal bool RegisterClientConstructionCode
		{
			get { return m_bRegisterClientConstructionCode; }
			set { m_bRegisterClientConstructionCode = value; }
		}
		#endregion

		#region Protected and internal members
		/// <summary>
		/// The data of the popup's client object, handed to it after the page is built.
		/// </summary>
		protected internal virtual ClientScriptDataWriter ScriptDataWriter
		{
			get
			{
				if (m_oDataWriter == null)
					m_oDataWriter = new ClientScriptDataWriter();
				return m_oDataWriter;
			}
		}

		internal PopupBaseAutoFormatImpl OwnAutoFormatImpl
		{
			get
			{
				if (m_afiOwnAutoFormatImpl == null)
					m_afiOwnAutoFormatImpl = CreateautoFormatImpl();
				return m_afiOwnAutoFormatImpl;
			}
		}

		internal abstract PopupBaseAutoFormatImpl CreateautoFormatImpl();

		/// <summary>
		/// The script manager writing the popup's client object; by default an object of the
		/// popup's own client class.
		/// </summary>
		internal virtual PopupClientScriptManager CreateClientScriptManager()
		{
			return new PopupClientScriptManager(this, ClientObjectId);
		}

		/// <summary>
		/// Registers the scripts and styles the popup needs.
		/// </summary>
		protected virtual void RegisterResourceFiles()
		{
		}
		#endregion

		#region Overridden Methods
		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			HtmlGenericControlEx.SetStyleVisibilityOn(this, false);
			HtmlGenericControlEx.SetStyle(this, CSSManager.CSSStyle.Position, "absolute");
			SetupCommonPopupAttributes();
			base.AddAttributesToRender(writer);
		}

		/// <summary>
		/// After the popup's markup, its client object is made and handed the popup's data.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			base.Render(writer);
			if (RegisterClientConstructionCode && Page != null)
			{
				PopupClientScriptManager manager = CreateClientScriptManager();
				Page.ClientScript.RegisterStartupScript(typeof(PopupBase), UniqueID, manager.ControlConstructionCode, true);
				CommonRendererBase.WriteScriptAtributes(this, ScriptDataWriter, manager);
			}
		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// Sets up the attributes of the popup's element that its script reads.
		/// </summary>
		protected virtual void SetupCommonPopupAttributes()
		{
			HtmlGenericControlEx.SetName(this, UniqueID);
			Attributes.Add(c_sClientDataAttribute_InitiallyShown, InitiallyShown.ToString());
			if (!Utilities.IsStringEmpty(OnBeforePopup))
				Attributes.Add(c_sClientCEVAttribute_OnBeforePopup, OnBeforePopup);
			if (!Utilities.IsStringEmpty(OnPopup))
				Attributes.Add(c_sClientCEVAttribute_OnAfterPopup, OnPopup);
			if (!Utilities.IsStringEmpty(OnCloseUp))
				Attributes.Add(c_sClientCEVAttribute_OnCloseUp, OnCloseUp);
		}

		protected object GetViewStateValue(string sKey, object oDefaultValue)
		{
			return ViewState[sKey] ?? oDefaultValue;
		}

		protected void SetViewStateValue(string sKey, object oValue, object oDefaultValue)
		{
			if (oValue != null && !oValue.Equals(oDefaultValue))
				ViewState[sKey] = oValue;
			else
				ViewState[sKey] = null;
		}

		/// <summary>
		/// The client ID of a control named by its ID in the popup's naming container; an ID no
		/// control there has is taken as a client ID.
		/// </summary>
		protected internal string GetOutsideControlClientID(string sID)
		{
			string sResult = sID;
			if (!Utilities.IsStringEmpty(sResult) && NamingContainer != null)
			{
				Control ctrlOutside = NamingContainer.FindControl(sResult);
				if (ctrlOutside != null)
					sResult = ctrlOutside.ClientID;
			}
			return sResult;
		}
		#endregion

		#region IAutoFormat
		string[] IAutoFormat.AutoFormats
		{
			get { return OwnAutoFormatImpl.AutoFormats; }
		}

		/// <summary>
		/// The popups' formats are styles set on the element: none links a style sheet.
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
			return OwnAutoFormatImpl.GetCurrentAutoFormat();
		}
		#endregion
	}
}

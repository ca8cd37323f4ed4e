using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.PopupControl
{
	/// <summary>
	/// Provides basic functionality for all popup controls.
	/// </summary>
	public abstract class PopupBase : Panel
	{
		#region Declarations
		/// <summary>
		/// These attribute names are read by the client script, so renaming one breaks the client
		/// handler lookup.
		/// </summary>
		private const string							c_sClientCEVAttribute_OnBeforePopup = "OnBeforePopup";
		private const string							c_sClientCEVAttribute_OnAfterPopup	= "OnAfterPopup";
		private const string							c_sClientCEVAttribute_OnCloseUp		= "OnCloseUp";
		/// <summary>
		/// Rendered as the client-side attribute holding the InitiallyShown value.
		/// </summary>
		private const string							c_sClientDataAttribute_InitiallyShown= "InitShown";
		/// <summary>
		/// True by default; a host control can clear it to suppress the startup construction
		/// script.
		/// </summary>
		private bool									m_bRegisterClientConstructionCode	= true;
		#endregion

		#region Constructors & Desctructors
		/// <summary>Creates new instance of the 
		/// <see cref="PopupBase"/> Popup.</summary>
		public PopupBase() : base()
		{
		}
		#endregion

		#region Public Properties
		///<summary>
		/// <b>ClientObjectID</b> property gets/sets the unique identifier of client script object:
		/// <b>String</b> value.</summary>
		[
		Bindable(true),
		Browsable(true),
		Description("User-specified ID of client script object."),
		CategoryEx(CategoryExAttribute.ECategory.Behavior),
		DefaultValue("")
		]
		public string ClientObjectID
		{
			get	{return (string)GetViewStateValue("ClientObjectID", "");}
			// Null is stored as empty, and leading or trailing spaces are removed before saving.
			set	{SetViewStateValue("ClientObjectID", value != null ? value.Trim() : string.Empty , "");}
		}

		///<summary>
		/// <b>ScriptFilesPath</b> property gets/sets 
		/// folder path where scripts are stored: 
		/// <b>String</b> value.</summary>
		[
		Bindable(true),
		Browsable(true),
		Description("Folder path where control script resources are stored."),
		CategoryEx(CategoryExAttribute.ECategory.Resources),
		DefaultValue("/Syncfusion_4_4_0_51/Resources/ToolsWeb/Scripts")
		]
		public string ScriptFilesPath
		{
			get	{return (string)GetViewStateValue("ScriptFilesPath", "/Syncfusion_4_4_0_51/Resources/ToolsWeb/Scripts");}
			// A null or empty value is stored as empty, which differs from the default, so the
			// script path becomes empty rather than the default.
			set	{SetViewStateValue("ScriptFilesPath", Utilities.IsStringEmpty(value) ? string.Empty : value.Trim(),
					"/Syncfusion_4_4_0_51/Resources/ToolsWeb/Scripts");}
		}

		///<summary>
		/// <b>OnBeforePopup</b> property gets/sets the custom code
		/// executed before this Popup gets shown: 
		/// <b>String</b> value.</summary>
		[
		DefaultValue(PopupDefaults.OnBeforePopup),
		Browsable(true),
		Bindable(true),
		Description("Client-side function will be called before Popup gets shown. This can be any valid client script."),
		CategoryEx(CategoryExAttribute.ECategory.Action)
		]
		public string OnBeforePopup
		{
			get {return (string)GetViewStateValue(c_sClientCEVAttribute_OnBeforePopup, "");}
			set {SetViewStateValue(c_sClientCEVAttribute_OnBeforePopup, value, "");}
		}
		
		///<summary>
		/// <b>OnPopup</b> property gets/sets the custom code
		/// executed after this Popup gets shown: 
		/// <b>String</b> value.</summary>
		[
		DefaultValue(PopupDefaults.OnPopup),
		Browsable(true),
		Bindable(true),
		Description("Client-side function will be called after the Popup gets shown. This can be any valid client script."),
		CategoryEx(CategoryExAttribute.ECategory.Action)
		]
		public string OnPopup
		{
			get {return (string)GetViewStateValue(c_sClientCEVAttribute_OnAfterPopup, "");}
			set {SetViewStateValue(c_sClientCEVAttribute_OnAfterPopup, value, "");}
		}

		///<summary>
		/// <b>OnCloseUp</b> property gets/sets the custom code
		/// executed after this Popup gets closed up: 
		/// <b>String</b> value.</summary>
		[
		Bindable(true),
		Browsable(true),
		DefaultValue(PopupDefaults.OnCloseUp),
		Description("Client-side function will be called after this Popup gets closed. This can be any valid client script."),
		CategoryEx(CategoryExAttribute.ECategory.Action)
		]
		public string OnCloseUp
		{
			get {return (string)GetViewStateValue(c_sClientCEVAttribute_OnCloseUp, "");}
			set {SetViewStateValue(c_sClientCEVAttribute_OnCloseUp, value, "");}
		}

		///<summary>
		/// <b>InitiallyShown</b> property get/sets the value which indicates should Popup be shown after page was loaded
		/// One can use the client-side <code>initShown</code> attribute to check the initial state
		/// of this property.
		/// </summary>
		[
		Bindable(true),
		Browsable(true),
		DefaultValue(PopupDefaults.InitiallyShown),
		Description("Get/set value, which indicate to show this Popup after page loaded."),
		CategoryEx(CategoryExAttribute.ECategory.Behavior)
		]
		public bool InitiallyShown
		{
			get
			{
				// The unboxing cast works because both the default and any stored value are bool.
				return (bool) GetViewStateValue("InitiallyShown", false);
			}
			set
			{
				SetViewStateValue("InitiallyShown", value, false);
			}
		}
		 
		internal bool RegisterClientConstructionCode
		{
			get { return this.m_bRegisterClientConstructionCode; }
			set { m_bRegisterClientConstructionCode = value; }
		}
		#endregion

		#region Overridden Methods
		/// <summary>
		/// Adds HTML tag attributes and styles that need to be rendered to the specified <paramref name="writer"/>.
		/// This method is used primarily by control developers.
		/// </summary>
		/// <param name="writer"> A <see cref="HtmlTextWriter"/> that represents the output stream to render HTML content on the client.
		/// </param>
		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			// The panel always starts hidden and absolutely positioned so the client script can
			// show and place it.
			HtmlGenericControlEx.SetStyleVisibilityOn(this, false);
			HtmlGenericControlEx.SetStyle(this, CSSManager.CSSStyle.Position, "absolute");

			// Attributes must be added before the base call, which writes the attribute
			// collection.
			SetupCommonPopupAttributes();
			
			base.AddAttributesToRender(writer);
		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// Sets up attributes rendered in HTML of this control.
		/// </summary>
		protected virtual void SetupCommonPopupAttributes()
		{
			// The name attribute uses UniqueID so the element can be found by the server-side
			// naming path.
			HtmlGenericControlEx.SetName(this, UniqueID);

			// Always rendered, even when false, so the client can read the initial state
			// unconditionally.
			Attributes.Add(c_sClientDataAttribute_InitiallyShown, InitiallyShown.ToString());
			// script displaying this popup
			if (!Utilities.IsStringEmpty(OnBeforePopup))
			{
				Attributes.Add(c_sClientCEVAttribute_OnBeforePopup, OnBeforePopup);
			}
			// script displaying this popup
			if (!Utilities.IsStringEmpty(OnPopup))
			{
				Attributes.Add(c_sClientCEVAttribute_OnAfterPopup, OnPopup);
			}
			// script closing this popup 
			if (!Utilities.IsStringEmpty(OnCloseUp))
			{
				Attributes.Add(c_sClientCEVAttribute_OnCloseUp, OnCloseUp);
			}
		}

		/// <summary>
		/// Gets the value from viewstate by <paramref name="sKey"/>.
		/// </summary>
		/// <param name="sKey">
		/// The value's identifier in viewstate.
		/// </param>
		/// <returns>
		/// Retrieved value.
		/// </returns>
		protected object GetViewStateValue(string sKey, object oDefaultValue)
		{
			// A missing key yields the default, so removed entries read back as the default value.
			object      oResult = ViewState[sKey] ?? oDefaultValue;
			return oResult;
		}

		/// <summary>
		/// Saves the value to viewstate.
		/// </summary>
		/// <param name="sKey">
		/// The value's identifier in viewstate.
		/// </param>
		/// <param name="oValue">
		/// The value to save.
		/// </param>
		protected void SetViewStateValue(string sKey, object oValue, object oDefaultValue)
		{
			// Values equal to the default, and null, clear the key so view state stays small.
			bool	bIsDefault = oValue != null && oValue.Equals(oDefaultValue);
			if (oValue != null && !bIsDefault)
				ViewState[sKey]		= oValue;
			else
				ViewState[sKey]		= null;
		}

		/// <summary>
		/// Obtains control's client ID space renders script related to it. The function produces correct
		/// result even if outside identified control doesn't reside within any NamingContainer.
		/// </summary>
		/// <param name="sID">
		/// ID of outside control.
		/// </param>
		/// <returns>
		/// The outside control (by given ID) client ID.
		/// </returns>
		protected internal string GetOutsideControlClientID(string sID)
		{
			// When the ID is empty or the control is not found, the ID is returned unchanged and
			// used as the client ID.
			string		sResult			= sID;
			if (!Utilities.IsStringEmpty(sResult))
			{
				// The lookup is scoped to this control's naming container, so siblings inside the
				// same container resolve.
				Control		ctrlContainer	= this.NamingContainer;
				if (ctrlContainer != null)
				{
					Control		ctrlOutside		= ctrlContainer.FindControl(sResult);
					if (ctrlOutside != null)
						sResult				= ctrlOutside.ClientID;
				}
			}
			// Controls without parent (have not been added to hierarchy) will not have NamingContainer specified 
			// but have ClientID automatically assigned.
			return sResult;
		}
		#endregion
	}
}

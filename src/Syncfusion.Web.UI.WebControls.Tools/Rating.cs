/*
 * Renders a star-rating widget as a div that holds an optional reset div, a list of stars, a
 * hidden input, an optional spinloader and an optional text label, and attaches client script
 * through the page's ScriptManager. Every setting except the label text, CurrentIndex and the
 * custom image sizes lives in ViewState through GetViewStateValue and SetViewStateValue, which
 * store nothing for default values. A new value reaches the server in one of two ways: OnLoad
 * reads the hidden input when AutoPostBack is off, and RaisePostBackEvent parses the event
 * argument and fires crntValueChnged when it is on. OnPreRender registers the control with the
 * ScriptManager and then calls Validate, RegisterResources, RenderRating and RenderControlStyles
 * in that order. Validate must run first, because RenderRating and its rounding step divide by
 * IncrementStep. Render then registers the script descriptors and writes the outer div with its
 * children.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing.Design;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.RatingControl;
using Syncfusion.Web.UI.HTML;
using System.Collections;
using Utilities = Syncfusion.Web.UI.WebControls.Shared.Utilities;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
    /// Represents the Rating Pekar Control
    /// </summary>
    [ToolboxData("<{0}:Rating id=Rating runat=server></{0}:Rating>")]
    [DesignTimeVisible(true)]
    [Designer(typeof(Syncfusion.Web.UI.WebControls.Tools.RatingDesigner))]
    [System.Drawing.ToolboxBitmap(typeof(AssemblyInfo), "ToolboxIcons.Rating.bmp")]
    public class Rating : WebControl, IScriptControl, IScriptProviderService, IPostBackEventHandler, INamingContainer, IAutoFormat
	{
        /// <summary>
        /// Label list rebuilt from m_colltext on every read of stringcoll, so its contents always
        /// follow RatingText rather than anything assigned through the stringcoll setter.
        /// </summary>
        private ArrayList m_stringcoll = new ArrayList();
        /// <summary>
        /// Backs RatingText as a plain field, not ViewState, so the labels must be set again on
        /// each request or they are empty after a postback.
        /// </summary>
        string m_colltext;

        /// <summary>
        /// Raw string posted from the hidden input, read in OnLoad.
        /// </summary>
        private string hiddenValue;

        #region Default Values
        /// <summary>
        /// These defaults are both the fallback on read and the value that SetViewStateValue
        /// refuses to store, so changing a constant also changes every control that never set that
        /// property explicitly.
        /// </summary>
        private const RatingOrietation OrientationDefault = RatingOrietation.Horizontal;
        private const RatingPrecision PrecisionDefault = RatingPrecision.Full;
        private const string AutoFormatDefault = "None";
        private const short MaximumValueDefault = 5;
        private const short MinimumValueDefault = 0;
        private const short IncrementStepDefault = 1;
        /// <summary>
        /// The default value of 1 can still become 0 in Validate when Precision is Full and
        /// IncrementStep is greater than 1.
        /// </summary>
        private const double CurrentValueDefault = 1d;
        private const bool EditModeDefault = true;
        private const bool AllowResetDefault = false;
        private const string ControlRootCssClassDefault = "Rating_Core";
        private const string CustomCssDefault = "";
        private const bool AutoPostBackDefault = false;
        private const string ClientObjectIdDefault = "ClientObjId";
        private const string ClientSideValueChangeDefault = "";
        private const string ClientSideMouseOverDefault = "";
        private const string ClientSideMouseOutDefault = "";
        private const string ClientSideClickDefault = "";
        #endregion

        /// <summary>
        /// delegate for CurrentValueChanged Eventhandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public delegate void CurrentValueChanged(object sender, EventArgs args);

        /// <summary>
        /// event raised during postback
        /// </summary>
        public event CurrentValueChanged crntValueChnged;
        #region Public Properties

        /// <summary>
        /// Get or Set the Orientation of Rating Control
        /// </summary>
        [EditorAttribute(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))]
        [Description("To display RatingStar in horizontal or Vertical Orientation")]
        [DefaultValue(RatingOrietation.Horizontal)]
        [Browsable(true)]
        [Bindable(true)]
        public RatingOrietation Orientation
        {
            // Each public property below delegates to a private Get/Set pair that goes through
            // ViewState, so values survive postbacks when ViewState is enabled.
            get { return GetOrientation(); }
            set { SetOrientation(value); }
        }

        /// <summary>
        /// Get or Set the Precision of Rating Control
        /// </summary>
        [EditorAttribute(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))]
        [Description("To display RatingStar Precision")]
        [DefaultValue(RatingPrecision.Full)]
        [Browsable(true)]
        [Bindable(true)]
        public RatingPrecision Precision
        {
            get { return GetPrecision(); }
            set { SetPrecision(value); }
        }

        /// <summary>
        /// To Get or Set the maximumValue of Rating
        /// Default Value = 5
        /// </summary>
        [Description("Maximum value of Rating")]
        [DefaultValue(MaximumValueDefault)]
        [Browsable(true)]
        [Bindable(true)]
        [UrlProperty("css")]
        public short MaximumValue
        {
            // Reads the stored short, or 5 when nothing is stored.
            get { return GetMaximunValue(); }
            set { SetMaximumValue(value); }
        }

        /// <summary>
        /// To Get or Set the minValue of Rating
        /// Default value = 0  
        /// </summary>
        [Description("")]
        [DefaultValue(MinimumValueDefault)]
        [Browsable(true)]
        [Bindable(true)]
        [UrlProperty("css")]
        public short MinimumValue
        {
            get { return GetMinimumValue(); }
            set { SetMinimumValue(value); }
        }

        /// <summary>
        /// Get or Set IncrementStep.
        /// Default value = 1
        /// </summary>
        [DefaultValue(IncrementStepDefault)]
        [Browsable(true)]
        [Bindable(true)]
        public short IncrementStep
        {
            get { return GetIncrementStep(); }
            set { SetIncrementStep(value); }
        }

        /// <summary>
        /// Set or Get the current value
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [DefaultValue(CurrentValueDefault)]
        public double CurrentValue
        {
            get 
            { 
                // Returns the ViewState value or 1, after roundOffCurrValue may already have
                // changed it during this request.
                return GetCurrentValue(); 
            }
            set 
            { 
                SetCurrentValue(value); 
            }
        }

        /// <summary>
        /// Get or Set the EditMode of Rating Control
        /// Default Value = True
        /// </summary>
        [DefaultValue(EditModeDefault)]
        [Browsable(true)]
        [Bindable(true)]
        public bool EditMode
        {
            get { return GetEditMode(); }
            set { SetEditMode(value); }
        }

        /// <summary>
        /// Get or Set the Reset Mode of Rating Control
        /// Default Value = False
        /// </summary>
        [DefaultValue(AllowResetDefault)]
        [Browsable(true)]
        [Bindable(true)]
        public bool AllowReset
        {
            get { return GetAllowReset(); }
            set { SetAllowReset(value); }
        }


        /// <summary>
	    /// Root CSS class name for Starbutton control
	    /// </summary>
        internal string ControlRootCssClass
        {
            get { return GetControlRootCssClass(); }
            set { SetControlRootCssClass(value); }
        }

       
        /// <summary>
        /// Get or Set CustomCss of Rating Control
        /// </summary>
        [Browsable(true)]
        [Bindable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Appearance)]
        [DefaultValue(CustomCssDefault)]
        [Description("Custom CSS files delimited by semicolon applied to control.")]
        public string CustomCss
        {
            get { return GetCustomCss(); }
            set { SetCustomCss(value); }
        }

        /// <summary>
        /// Flag to AutoPOstBack Page
        /// Default value = False
        /// </summary>
        [Browsable(true)]
        [Bindable(true)]
        [DefaultValue(AutoPostBackDefault)]
        [Description("Indicates whether to postback the page, when the Rating Value changes")]
        public bool AutoPostBack
        {
            get { return GetAutoPostBack(); }
            set { SetAutoPostBack(value); }
        }

        /// <summary>
        /// Set /Get CustomImageHeight property
        /// </summary>
        [Browsable(true)]
        [Bindable(true)]
        [Description("Set/Get starimage Height")]
        public int CustomImageHeight { get; set; }

        /// <summary>
        /// Set /Get CustomImage Width Property
        /// </summary>
        [Browsable(true)]
        [Bindable(true)]
        [Description("Set/Get starimage width")]
        public int CustomImageWidth { get; set; }

        /// <summary>
        /// Property to hold the boolean value whether page consists of a script manager or not
        /// </summary>
        private bool IsScriptManagerPresent
        {
            get
            {
                // ScriptManager.GetCurrent returns null when the page has no ScriptManager, and
                // OnPreRender turns that into an exception.
                return !(ScriptManager.GetCurrent(this.Page) == null);
            }
        }

        /// <summary>
        /// Property to get or set string representation of the rating value
        /// </summary>
        [Browsable(true)]
        [Bindable(true)]
        public string RatingText
        {
            get
            {
                // Comma-separated labels, one per rating value; the first label is shown for a
                // value of 1.
                return m_colltext;
            }
            set
            {
                m_colltext = value;
            }
        }

        /// <summary>
        /// Property to hold the array list of string representation of the star rating 
        /// </summary>
        internal ArrayList stringcoll
        {
            get
            {
                // Both branches rebuild the list from a fresh split, so "Poor,Fair,Good" gives
                // three entries. Empty pieces are kept, so "Poor,,Good" has an empty second label
                // and a trailing comma adds an empty last label.
                if (!String.IsNullOrEmpty(m_colltext))
                {
                    if (m_stringcoll.Count == 0)
                    {
                        string[] str = m_colltext.Split(',');
                        for (int j = 0; j < str.Length; j++)
                        {
                            m_stringcoll.Add(str[j]);
                        }
                    }
                    else
                    {
                        m_stringcoll.Clear();
                        string[] str = m_colltext.Split(',');
                        for (int j = 0; j < str.Length; j++)
                        {
                            m_stringcoll.Add(str[j]);
                        }
                    }
                }
                else
                {
                    // With no label text the list is emptied, so a list assigned through the
                    // setter is also cleared on the next read.
                    m_stringcoll.Clear();
                }
                return m_stringcoll;
            }
            set
            {
                // Replaces the list object; the next read refills or clears it from m_colltext
                // anyway.
                m_stringcoll = value;

            }
        }

        /// <summary>
        /// The most obvious usage of the client object Id is to easily locate the control on the client â€“ 
        /// e.g. via: $find(clientObjectId) for a client object Id is 'pnlTest1_clientStateButtons'
        /// </summary>
        [DefaultValue(ClientObjectIdDefault)]
        [Bindable(true)]
        [Category("Misc")]
        [Description("User-specified ID of client script object.")]
        public string ClientObjectId
        {
            get { return GetClientObjectId(); }
            set
            {
                // Trims the id; a value that IsStringEmpty treats as empty becomes String.Empty,
                // which differs from "ClientObjId" and is therefore stored.
                string val = (Utilities.IsStringEmpty(value) ? String.Empty : value.Trim());
                SetClientObjectId(val);
            }
        }

        /// <summary>
        /// Function will be called in client side when the Value changes in Rating
        /// </summary>
        [Bindable(true)]
        [Description("Client Side function will be called when the Value changes in Rating")]
        [Browsable(true)]
        public string ClientSideValueChange
        {
            // Client handler name stored in ViewState; an empty value means GetScriptDescriptors
            // attaches no handler for this event.
            get { return (string)GetViewStateValue("ClientSideValueChange", ClientSideValueChangeDefault); }
            set { SetViewStateValue("ClientSideValueChange", value, ClientSideValueChangeDefault); }
        }

        /// <summary>
        /// get/set the client side mouse over event
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Description("get/set the client side mouse over event")]
        public string ClientSideMouseOver
        {
            get { return (string)GetViewStateValue("ClientSideMouseOver", ClientSideMouseOverDefault); }
            set { SetViewStateValue("ClientSideMouseOver", value, ClientSideMouseOverDefault); }
        }

        /// <summary>
        /// get/set the client side mouse out event
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Description("get/set the client side mouse out event")]
        public string ClientSideMouseOut
        {
            get { return (string)GetViewStateValue("ClientSideMouseOut", ClientSideMouseOutDefault); }
            set { SetViewStateValue("ClientSideMouseOut", value, ClientSideMouseOutDefault); }
        }

        /// <summary>
        /// get/set the client side click event
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Description("get/set the client side click event")]
        public string ClientSideClick
        {
            get { return (string)GetViewStateValue("ClientSideClick", ClientSideClickDefault); }
            set { SetViewStateValue("ClientSideClick", value, ClientSideClickDefault); }
        }      
        #endregion
        #region Property Value Accessors
        private RatingOrietation GetOrientation()
        {
            // The cast requires ViewState to hold a RatingOrietation under this key; the accessors
            // below follow the same pattern for their own types.
            return (RatingOrietation)GetViewStateValue("Orientation", OrientationDefault);
        }

        private void SetOrientation(RatingOrietation value)
        {
            SetViewStateValue("Orientation", value, OrientationDefault);
        }

        private RatingPrecision GetPrecision()
        {
            return (RatingPrecision)GetViewStateValue("Precision", PrecisionDefault);
        }

        private void SetPrecision(RatingPrecision value)
        {
            SetViewStateValue("Precision", value, PrecisionDefault);
        }

        private string GetAutoFormat()
        {
            return (string)GetViewStateValue("AutoFormat", AutoFormatDefault);
        }

        private void SetAutoFormat(string value)
        {
            IAutoFormat iafThis = this;
            // An unknown format name is ignored without error and the previous value stays; "None"
            // is always accepted, and storing it clears the key.
            if (-1 != (Array.IndexOf(iafThis.AutoFormats, value)) || value == AutoFormatDefault)
            {
                SetViewStateValue("AutoFormat", value, AutoFormatDefault);
            }
        }

        private short GetMaximunValue()
        {
            return (short)GetViewStateValue("MaximumValue", MaximumValueDefault);
        }

        private void SetMaximumValue(short value)
        {
            SetViewStateValue("MaximumValue", value, MaximumValueDefault);
        }

        private short GetMinimumValue()
        {
            return (short)GetViewStateValue("MinimumValue", MinimumValueDefault);
        }

        private void SetMinimumValue(short value)
        {
            SetViewStateValue("MinimumValue", value, MinimumValueDefault);
        }

        private short GetIncrementStep()
        {
            return (short)GetViewStateValue("IncrementStep", IncrementStepDefault);
        }

        private void SetIncrementStep(short value)
        {
            SetViewStateValue("IncrementStep", value, IncrementStepDefault);
        }

        private bool GetEditMode()
        {
            return (bool)GetViewStateValue("EditMode", EditModeDefault);
        }

        private void SetEditMode(bool value)
        {
            SetViewStateValue("EditMode", value, EditModeDefault);
        }

        private bool GetAllowReset()
        {
            return (bool)GetViewStateValue("AllowReset", AllowResetDefault);
        }

        private void SetAllowReset(bool value)
        {
            SetViewStateValue("AllowReset", value, AllowResetDefault);
        }

        private string GetControlRootCssClass()
        {
            return (string)GetViewStateValue("ControlRootCssClass", ControlRootCssClassDefault);
        }

        private void SetControlRootCssClass(string value)
        {
            SetViewStateValue("ControlRootCssClass", value, ControlRootCssClassDefault);
        }

        private double GetCurrentValue()
        {
            return Convert.ToDouble(GetViewStateValue("CurrentValue", CurrentValueDefault));
            }

        private void SetCurrentValue(double value)
        {
            SetViewStateValue("CurrentValue", value, CurrentValueDefault);
        }

        /// <summary>
        /// Position of the current value in steps, set by roundOffCurrValue and sent to the client;
        /// it is not kept in ViewState and is 0 until RenderRating runs.
        /// </summary>
        private int CurrentIndex
        {
            get;
            set;
        }

        private string GetCustomCss()
        {
            return (string)GetViewStateValue("CustomCss", CustomCssDefault);
        }

        private void SetCustomCss(string value)
        {
            SetViewStateValue("CustomCss", value, CustomCssDefault);
        }

        private bool GetAutoPostBack()
        {
            return (bool)GetViewStateValue("AutoPostBack", AutoPostBackDefault);
        }

        private void SetAutoPostBack(bool value)
        {
            SetViewStateValue("AutoPostBack", value, AutoPostBackDefault);
        }

        #endregion

        #region IAutoFormat Implementation


        /// <summary>
	    /// Indicates built-in format style for Rating control.
	    /// </summary>
	    [Bindable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Format)]
        [DefaultValue(AutoFormatDefault)]
        [Browsable(true)]
        [TypeConverter(typeof(Syncfusion.Web.UI.WebControls.Shared.Common.Designers.AutoFormatAsStringConverter))]
        [Description("Predefined set of colors, border styles, and other settings.")]
        public string AutoFormat
	    {
		    get { return GetAutoFormat(); }
		    set { SetAutoFormat(value); }
	    }


        /// <summary>
	    /// Auto format implementer. 
	    /// </summary>
	    internal RatingAutoFormatImpl OwnAutoFormatImpl
        {
		    get
            {
			    // Created on first use and kept for the life of this control instance.
			    if (null == m_mafAutoFormatImpl)
                {
				    m_mafAutoFormatImpl = new RatingAutoFormatImpl(this);
			    }
			    return m_mafAutoFormatImpl;
		    }
	    }
	    string[] IAutoFormat.AutoFormats
        {
		    get { return OwnAutoFormatImpl.AutoFormats; }
	    }

	    string IAutoFormat.GetAutoFormatCSSLink(string sAutoFormat)
        {
		    return OwnAutoFormatImpl.GetAutoFormatCSSLink(sAutoFormat);
	    }

	    bool IAutoFormat.HasItems
        {
		    // Always reports that formats exist, whatever the implementer holds.
		    get { return true; }
	    }

	    CommonAutoFormatBase IAutoFormat.GetCurrentAutoFormat()
        {
            return OwnAutoFormatImpl.GetCurrentAutoFormat();
        }

        internal bool UseAutoFormat
        {
            get
            {
                // True only when a format other than "None" is chosen; it selects both the CSS
                // file in RenderControlStyles and the root class read in Render.
                return (AutoFormat != AutoFormatDefault);
            }
        }

	    RatingAutoFormatImpl m_mafAutoFormatImpl;

        #endregion

        #region WebResourceManager
        /// <summary>
        /// Get the Resource Manager for the current control.
        /// </summary>
        protected RatingWebResourceManager WebResourceManager
        {
            get
            {
                // Created lazily through the virtual CreateWebResourceManager, so a subclass can
                // supply its own manager.
                if (m_ratingpkrWebResourceManager == null)
                {
                    m_ratingpkrWebResourceManager = CreateWebResourceManager();
                }
                return m_ratingpkrWebResourceManager;
            }
        }

        private RatingWebResourceManager m_ratingpkrWebResourceManager;

        /// <summary>
        /// Create the RatingWebResourceManager
        /// </summary>
        /// <returns>RatingWebResourceManager instance</returns>
        protected virtual RatingWebResourceManager CreateWebResourceManager()
        {
            RatingWebResourceManager rtWebResourceManager = new RatingWebResourceManager(this);
            return rtWebResourceManager;
        }
        /// <summary>
        /// Registers the resources
        /// </summary>
        private void RegisterResources()
        {
            // Runs in OnPreRender before RenderControlStyles asks the same manager for CSS URLs or
            // bodies.
            WebResourceManager.FlushRegistrationData();
        }
        #endregion

        #region IScriptControl Members
        IEnumerable<ScriptDescriptor> IScriptControl.GetScriptDescriptors()
        {
            #region Register Script Descriptors
            // The type name must match the client class defined in Rating.js, and the descriptor
            // is bound to the element with this control's ClientID.
            ScriptComponentDescriptor descriptor = new RatingDescriptor("Syncfusion.Web.UI.WebControls.Tools.Rating", this.ClientID);
            // Handlers are added only when named, so the client never receives empty handler
            // names.
            if (!string.IsNullOrEmpty(ClientSideClick))
            {
                descriptor.AddEvent("ClientSideClick", ClientSideClick);
            }
            if (!string.IsNullOrEmpty(ClientSideMouseOut))
            {
                descriptor.AddEvent("ClientSideMouseOut", ClientSideMouseOut);
            }
            if (!string.IsNullOrEmpty(ClientSideMouseOver))
            {
                descriptor.AddEvent("ClientSideMouseOver", ClientSideMouseOver);
            }
            if (!string.IsNullOrEmpty(ClientSideValueChange))
            {
                descriptor.AddEvent("ClientSideValueChange", ClientSideValueChange);
            }
            descriptor.AddProperty("Id", ClientID);
            descriptor.AddProperty("UniqueID", UniqueID);
            descriptor.AddProperty("ClientObjectId", ClientObjectId);
            descriptor.AddProperty("Orientation", Orientation.ToString());
            descriptor.AddProperty("MaxValue", MaximumValue);
            descriptor.AddProperty("MinValue", MinimumValue);
            // Sends CurrentValue after any rounding and clamping done in OnPreRender, because the
            // descriptors are built later during Render.
            descriptor.AddProperty("CurrValue", CurrentValue);
            descriptor.AddProperty("IncrementStep", IncrementStep);
            descriptor.AddProperty("Precision", Precision.ToString());
            descriptor.AddProperty("EditMode", EditMode);
            // Value computed by roundOffCurrValue during RenderRating.
            descriptor.AddProperty("CurrentIndex", CurrentIndex);
            descriptor.AddProperty("CustomCSS", CustomCss);
            descriptor.AddProperty("CustomImageHeight", CustomImageHeight);
            descriptor.AddProperty("CustomImageWidth", CustomImageWidth);
            // Sent only when true, so the client sees its own default when AutoPostBack is off.
            if (AutoPostBack)
                descriptor.AddProperty("AutoPostBack", AutoPostBack);
            // Reading stringcoll rebuilds m_stringcoll, so the field passed on the next line holds
            // the labels for the current RatingText.
            if (stringcoll.Count > 0)
                descriptor.AddProperty("StringColl", m_stringcoll);
            return new ScriptDescriptor[] { descriptor };
            #endregion
        }
       /// <summary>
        /// To register Script Reference
        /// </summary>
        /// <returns>IEnumerable<ScriptReference></returns>
        IEnumerable<ScriptReference> IScriptControl.GetScriptReferences()
        {
            #region Register Script References
            // The resource name joins to
            // "Syncfusion.Web.UI.WebControls.Tools.Rating.Scripts.Rating.js" and must match the
            // embedded resource name exactly, or the script URL will not resolve.
            yield return new ScriptReference(Page.ClientScript.GetWebResourceUrl(typeof(Rating), 
                   "Syncfusion.Web.UI.WebControls.Tools.Rating" + "." + "Scripts" + "." + "Rating" + ".js"));
            #endregion
        }

        #endregion

        /// <summary>
        /// Implements the some part of IPostBackEventHandler
        /// </summary>
        /// <param name="eventArgument">Event argument that is send to page.It have the changed rating value </param>
        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            // Forwards to the protected virtual method so that subclasses can override postback
            // handling.
            this.RaisePostBackEvent(eventArgument);
        }

        bool IScriptProviderService.RefreshNeedsScript
        {
            get { return true;  }
        }

        string IScriptProviderService.GetCallbackResultScript()
        {
            // Joins the script text of every descriptor. The foreach cast to RatingDescriptor
            // holds because this class's GetScriptDescriptors creates only a RatingDescriptor.
            string script = "";
            IEnumerable<ScriptDescriptor> descriptors = (this as IScriptControl).GetScriptDescriptors();
            if (descriptors != null)
            {
                foreach (RatingDescriptor d in descriptors)
                    script += d.GetRegisteredScripts();
            }
            return script;
        }


        /// <summary>
        /// Exists only to expose the protected GetScript of the base descriptor for callback
        /// results.
        /// </summary>
        private class RatingDescriptor : ScriptControlDescriptor
        {
            public RatingDescriptor(string type, string elementID)
                : base(type, elementID)
            {

            }

            public string GetRegisteredScripts()
            {
                string script = GetScript();
                return script;
            }
        }


        #region private method

        /// <summary>
        /// To Save and Retrieve Object from the View State
        /// </summary>
        /// <param name="sKey">Key string to get value</param>
        /// <param name="oDefValue">object Value</param>
        /// <returns>object</returns>
        protected object GetViewStateValue(string sKey, object oDefValue)
        {
            // A missing key or a stored null yields the supplied default, which pairs with
            // SetViewStateValue storing null for defaults.
            object value = ViewState[sKey];
            if (value == null)
            {
                value = oDefValue;
            }
            return value;
        }

        /// <summary>
        /// Get or Set the Values in the Viewstae
        /// </summary>
        /// <param name="sKey">Key string to view value</param>
        /// <param name="oValue">Value that are to save in view state</param>
        /// <param name="oDefValue">Object Value to be save to the viewstaet</param>
        protected void SetViewStateValue(string sKey, object oValue, object oDefValue)
        {
            // Stores null for a null value or one equal to the default, so ViewState holds only
            // non-default settings. For example, setting MaximumValue to 5 clears the key, and the
            // next read returns the default 5. Equals compares boxed values, so the value and the
            // default must be the same type to match.
            bool same = oValue != null && oValue.Equals(oDefValue);
            if (oValue != null && (!same))
            {
                ViewState[sKey] = oValue;
            }
            else
            {
                ViewState[sKey] = null;
            }
        }

        private void SetClientObjectId(string value)
        {
            // The trimmed id from the ClientObjectId setter is stored unless it equals
            // "ClientObjId".
            SetViewStateValue("ClientObjectId", value, ClientObjectIdDefault);
        }

        private string GetClientObjectId()
        {
            return (string)GetViewStateValue("ClientObjectId", ClientObjectIdDefault);
        }

        /// <summary>
        /// Post the client change event for the star selection done in the client-side.
        /// </summary>
        /// <param name="eventArgument">Event argument that is send to page.It have the changed value </param>
        protected virtual void RaisePostBackEvent(string eventArgument)
        {
            // Overridable entry point; the base behaviour parses the argument and raises
            // crntValueChnged.
            HandlePostBackEvent(eventArgument);
        }

        /// <summary>
        /// Post the client change event to the server .
        /// </summary>
        /// <param name="sEventArgument">Event argument that is send to page.It have the changed rating value </param>
        protected void HandlePostBackEvent(string sEventArgument)
        {
            EventArgs Events = new EventArgs();
            // The handler list is copied to a local before the null check, and CurrentValue is set
            // whether or not anyone subscribes.
            Rating.CurrentValueChanged CurrentValueChanged = this.crntValueChnged;
            // A null argument gives 0, and a non-numeric one throws FormatException before any
            // handler runs.
            CurrentValue = Convert.ToDouble(sEventArgument);
            if (null != CurrentValueChanged)
            {
                CurrentValueChanged(this, Events);
            }

        }

        #endregion

        #region Overridden Functions
        /// <summary>
        /// Reads the posted rating value before the page's event handlers run
        /// </summary>
        /// <param name="e">EventArgs object </param>
        protected override void OnLoad(EventArgs e)
        {
            // The posted value is read only when AutoPostBack is off; with AutoPostBack on, the
            // value arrives through RaisePostBackEvent instead.
            base.OnLoad(e);
            // to get the hiddenvalue whennever the page is posted back.
            if (!AutoPostBack && !Utilities.IsDesignTime())
            {
                // The key matches the name attribute written on the hidden input in RenderRating.
                // On a first request the field is absent and CurrentValue keeps its stored value.
                hiddenValue = this.Page.Request.Form[this.UniqueID + "$HiddenField"];
                if (!string.IsNullOrEmpty(hiddenValue))
                    CurrentValue = System.Convert.ToDouble(hiddenValue);
            }
        }

        /// <summary>
        /// to render the Client side Script
        /// </summary>
        /// <param name="e">EventArgs object </param>
        protected override void OnPreRender(EventArgs e)
        {
            // In design mode no ScriptManager is required and nothing is registered.
            if (!DesignMode)
            {
                // The control throws at run time when there is no ScriptManager. During a
                // callback nothing is registered here.
                if (IsScriptManagerPresent && !Page.IsCallback)
                {
                    ScriptManager.GetCurrent(Page).RegisterScriptControl<Rating>(this);
                }
                else if (!IsScriptManagerPresent)
                {
                    throw new InvalidOperationException("No ScriptManager found in page");
                }
            }
            // Validate normalizes IncrementStep and MaximumValue before RenderRating divides by
            // them.
            Validate();
            RegisterResources();
            // RenderRating clears Controls first, so RenderControlStyles must run after it or any
            // inline style elements it adds would be removed.
            RenderRating();
            RenderControlStyles();
            base.OnPreRender(e);
        }

        /// <summary>
        /// To keep track of Markup between start and endpoint of the control 
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                // The outer element is a div, which receives the class set by
                // HtmlGenericControlEx.SetClassName in RenderRating.
                return HtmlTextWriterTag.Div;
            }
        }

        /// <summary>
        /// To validate all the properties
        /// </summary>
        private void Validate()
        {
            // A step of 0 becomes 1, so the divisions in RenderRating and roundOffCurrValue never
            // divide by zero.
            if (IncrementStep == 0)
            {
                IncrementStep = 1;
            }

            // A maximum of 0 is treated as unset and reset to 5.
            if (MaximumValue == 0)
            {
                MaximumValue = 5;
            }

            // A step larger than the maximum is capped. For example, maximum 3 and step 4 give
            // step 3, which is exactly one star.
            if (IncrementStep > MaximumValue)
            {
                IncrementStep = MaximumValue;
            }

            if (CurrentValue > MaximumValue)
            {
                CurrentValue = MaximumValue;
            }

            // A negative value becomes 1, not 0.
            if (CurrentValue < 0)
            {
                CurrentValue = 1;
            }

            // With Full precision a value below one step is cleared. For example, step 2 and value
            // 1.5 give 0, so no star is selected.
            if (CurrentValue < IncrementStep)
            {
                if (Precision == RatingPrecision.Full)
                    CurrentValue = 0;

            }


            // A read-only rating never shows the reset button, whatever AllowReset was set to.
            if (!EditMode)
            {
                this.AllowReset = false;
            }
           
        }
        /// <summary>
        /// Writes the custom class and id attribute onto the roll out output
        /// Gets called when the control markup output is being renderd
        /// </summary>
        /// <param name="writer"></param>
        protected override void Render(HtmlTextWriter writer)
        {
            if (DesignMode)
            {
                // At design time the children are built here so that the designer shows stars;
                // RenderRating clears Controls first, so repeating it does not duplicate children.
                Validate();
                RenderRating();
                RenderControlStyles();
            }
            if (IsScriptManagerPresent && !Page.IsCallback)
            {
                // ScriptManager requires RegisterScriptDescriptors during Render for a control
                // registered with RegisterScriptControl in PreRender; both calls are skipped on
                // callbacks.
                ScriptManager.GetCurrent(Page).RegisterScriptDescriptors(this);
            }

            string sCssClass;

            sCssClass = ControlRootCssClass;
            if (UseAutoFormat)
            {
                RatingAutoFormatSettingBase afsSetting = OwnAutoFormatImpl.GetCurrentAutoFormat();
                sCssClass = afsSetting.ControlRootCssClass;
            }
            // Writes the div from TagKey with its attributes and all children built by
            // RenderRating and RenderControlStyles.
            base.Render(writer);
        }
        /// <summary>
        /// Method called to render all the inner controls like stars, reset button etc..
        /// </summary>
        private void RenderRating()
        {
            // Rebuilds all children from scratch each time, so nothing from an earlier call
            // remains.
            Controls.Clear();

            string sDivClassName;
            string sAutoFormat;

            if (AutoFormat == AutoFormatDefault)
            {
                // "None" falls back to the Office2007Blue class name, which matches the
                // Rating_Office2007Blue.css that RenderControlStyles loads in that case.
                sAutoFormat = "Office2007Blue";
            }
            else
            {
                sAutoFormat = AutoFormat;
            }

            // Snaps CurrentValue to the precision and sets CurrentIndex. The returned value is
            // only the threshold used below to choose selected stars, and it can differ from the
            // stored CurrentValue.
            double currValue = roundOffCurrValue();

            // Rendering the main container of the webrating   
            if (string.IsNullOrEmpty(CustomCss))
            {
                // With AutoFormat "None" and horizontal layout the class is
                // "syncfusion-rating_Office2007Blue horizontal rating_container"; a CustomCss
                // value replaces the whole "syncfusion-rating_" part.
                if (Orientation == RatingOrietation.Horizontal)
                {
                    sDivClassName = "syncfusion-rating_" + sAutoFormat + " horizontal rating_container";
                }
                else
                {
                    sDivClassName = "syncfusion-rating_" + sAutoFormat + " vertical rating_container";
                }
            }
            else
            {
                if (Orientation == RatingOrietation.Horizontal)
                {
                    sDivClassName = CustomCss + " horizontal rating_container";
                }
                else
                {
                    sDivClassName = CustomCss + " vertical rating_container";
                }
            }
            HtmlGenericControlEx.SetClassName(this, sDivClassName);

            // Rendering the reset button for Reset mode
            if (AllowReset)
            {
                // Empty div with class "reset"; this method gives it no content or behaviour.
                HtmlGenericControl resetNode = new HtmlGenericControl("div");
                resetNode.Attributes.Add("class", "reset");
                Controls.Add(resetNode);
            }

            // Integer division drops any remainder. For example, maximum 5, minimum 0 and step 2
            // give 2 stars, while maximum 10 and step 2 give 5.
            int sliderSteps = (this.MaximumValue - this.MinimumValue) / this.IncrementStep;

            // Rendering the star list   
            HtmlGenericControl starContainer = new HtmlGenericControl("ul");
            starContainer.Attributes.Add("class", "star-container");
            for (int i = 1; i <= sliderSteps; i++)
            {
                HtmlGenericControl listTag = new HtmlGenericControl("li");
                listTag.Attributes.Add("class", "star-list");

                HtmlGenericControl innerDivTag = new HtmlGenericControl("div");
                // Star i stands for the value i times the step and is selected when that value is
                // at or below the threshold. For example, step 1 and threshold 3 select stars 1 to
                // 3 and leave 4 and 5 inactive.
                if (i * IncrementStep >  currValue)
                    innerDivTag.Attributes.Add("class", "stars inactive");
                else
                    innerDivTag.Attributes.Add("class", "stars selected");
                // The tooltip shows the value the star stands for, such as 2, 4 and 6 for step 2.
                innerDivTag.Attributes.Add("Title", (i * IncrementStep).ToString());
                listTag.Controls.Add(innerDivTag);
                starContainer.Controls.Add(listTag);
            }
            Controls.Add(starContainer);

            // Rendering the hidden field whose value are changed after every post back    
            HtmlGenericControl hiddenField = new HtmlGenericControl("input");
            hiddenField.Attributes.Add("type", "hidden");
            hiddenField.Attributes.Add("id", this.ClientID + "_HiddenField");
            // The name must stay in step with the Request.Form key read in OnLoad, or posted
            // values are lost.
            hiddenField.Attributes.Add("name", this.UniqueID + "$HiddenField");
            // Writes the value after rounding, so the next postback starts from the snapped value.
            hiddenField.Attributes.Add("value", CurrentValue.ToString());
            Controls.Add(hiddenField);

            // Rendering a spinloader to shown whenever a post back occurs

            HtmlGenericControl spinLoad = new HtmlGenericControl("div");
            spinLoad.Attributes.Add("class", "spinloader");

            // The spinloader is added only when AutoPostBack is on outside design mode, although
            // it is always created.
            if (AutoPostBack && !DesignMode)
                Controls.Add(spinLoad);

            // Rendering the string text based on the current value of the webrating

            if (stringcoll.Count > 0)
            {
                Object objValue;
                // The label index is CurrentValue - 1, so a value above the number of labels
                // reuses the last label. A value of 0 shows an empty label.
                if (stringcoll.Count < CurrentValue)
                {
                    objValue = m_stringcoll[m_stringcoll.Count - 1];
                }
                else if (CurrentValue > 0)
                    objValue = m_stringcoll[(int)(CurrentValue - 1)];
                else
                    objValue = String.Empty;
                HtmlGenericControl textSpan = new HtmlGenericControl("span");
                // The id is ClientID plus "_RatingText".
                textSpan.Attributes.Add("id", this.ClientID + "_RatingText");
                textSpan.Attributes.Add("class", "ratingtextcontainer");
                textSpan.InnerText = objValue.ToString();
                Controls.Add(textSpan);
            }
        }

        private double roundOffCurrValue()
        {
            double currDecimal;

            #region FullStar

            if (Precision == RatingPrecision.Full)
            {
                // Math.Round rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4. The
                // remainder is then subtracted to land on a step multiple: 3.4 with step 2 rounds
                // to 3, stores 2 with index 1, and returns 3.
                currDecimal = Math.Round(CurrentValue);
                CurrentValue = currDecimal - ((currDecimal) % IncrementStep);
                CurrentIndex = Convert.ToInt32(CurrentValue / IncrementStep);
            }
            #endregion FullStar

            #region FractionalStar
            // Fraction star rendering
            else if (Precision == RatingPrecision.Exact)
            {
                // Exact keeps one decimal in CurrentValue and returns the ceiling as the
                // threshold, so a partly filled star counts as selected. For example, 2.34 with
                // step 1 stores 2.3 and returns 3 with index 3.
                currDecimal = Math.Ceiling(CurrentValue);
                CurrentValue = Math.Round(CurrentValue, 1);
                if ((CurrentValue % IncrementStep) != 0)
                {
                    // Adds the ceiling's remainder to reach a larger threshold. For example, 2.34
                    // with step 2 has ceiling 3, becomes 3 + 1 = 4, and gives index 2.
                    currDecimal = currDecimal + (currDecimal % IncrementStep);
                    CurrentIndex = Convert.ToInt32(currDecimal/IncrementStep);
                }
                else
                {
                    // When the rounded value is already a step multiple, it is used as both the
                    // threshold and the basis of the index; 3.0 with step 1 gives threshold 3 and
                    // index 3.
                    currDecimal = CurrentValue;
                    CurrentIndex = Convert.ToInt32(currDecimal / IncrementStep);
                }
            }
            #endregion

            #region HalfStar
            // Half star rendering..

            else
            {
                // Any precision other than Full or Exact takes this half-step path, which floors
                // CurrentValue to a multiple of half a step. For example, 2.7 with step 1 becomes
                // 2.5 and 2.2 becomes 2.0.
                currDecimal = Math.Ceiling(CurrentValue);
                CurrentValue = CurrentValue - ((CurrentValue % (Convert.ToDouble(IncrementStep) / 2)));

                if ((CurrentValue % IncrementStep) != 0)
                {
                    // A value left on a half step returns the ceiling as the threshold, so 2.5
                    // with step 1 returns 3 and index 3, and the third star shows as selected.
                    currDecimal = currDecimal + (currDecimal % IncrementStep);
                    CurrentIndex = Convert.ToInt32(currDecimal/IncrementStep);
                }
                else
                {
                    // A whole-step value returns itself, so 2.0 with step 1 returns 2 and index 2.
                    currDecimal = CurrentValue;
                    CurrentIndex = Convert.ToInt32(CurrentValue/IncrementStep);
                }
            }
            #endregion HalfStarend
            return currDecimal;
        }


        #region Style Renderers

        protected void RenderControlStyles()
        {
            // Live mode, meaning run time outside an async postback, links CSS files in the page
            // head; design time and async postbacks inline the CSS text as style elements in
            // Controls.
            bool bLiveCSSMode = (!Utilities.IsDesignTime() && !Syncfusion.Web.UI.WebControls.Shared.Common.Utilities.IsAsyncPostBack(Page));

            #region Rating CSS
            string sCssBody = String.Empty;

            if (UseAutoFormat)
            {
                // The CSS file name for the chosen format comes from the auto-format implementer
                // through the IAutoFormat interface.
                string AutoFormat = ((IAutoFormat)this).AutoFormat;
                string autoFormatCSS = ((IAutoFormat)this).GetAutoFormatCSSLink(AutoFormat);
                if (bLiveCSSMode)
                {
                    string url = WebResourceManager.GetWebResourceUrl(EResourceFileType.Css, EResourceScope.General, autoFormatCSS);
                    RenderStyleLinkElement(this, url);
                }
                else
                {
                    sCssBody = WebResourceManager.GetResourceBodyString(EResourceFileType.Css, EResourceScope.General, autoFormatCSS);
                    RenderStyle(sCssBody);
                }


            }
            else
            {
                if (bLiveCSSMode)
                {
                    string url = WebResourceManager.GetWebResourceUrl(EResourceFileType.Css, EResourceScope.General,
                        "Rating_Office2007Blue.css");
                    // Link elements are added to Page.Header, so live mode needs the page to have
                    // a server-side head element.
                    RenderStyleLinkElement(this, url);
                }
                else
                {

                    sCssBody = WebResourceManager.GetResourceBodyString(EResourceFileType.Css, EResourceScope.General,
                        "Rating_Office2007Blue.css");
                    RenderStyle(sCssBody);
                }
            }

            // Rating_Core.css is always added after the theme stylesheet, whichever branch
            // supplied the theme.
            if (bLiveCSSMode)
            {
                string url = WebResourceManager.GetWebResourceUrl(EResourceFileType.Css, EResourceScope.General,
    "Rating_Core.css");
                RenderStyleLinkElement(this, url);
            }
            else
            {
                sCssBody = WebResourceManager.GetResourceBodyString(EResourceFileType.Css, EResourceScope.General,
                    "Rating_Core.css");
                RenderStyle(sCssBody);
            }


            #endregion
        }

        /// <summary>
        /// Renders the specified style text.
        /// </summary>
        /// <param name="sStyleText">The style text.</param>
        private void RenderStyle(string sStyleText)
        {
            // Empty CSS text adds no style element.
            if (!Utilities.IsStringEmpty(sStyleText))
            {
                HtmlStyleElement styleElement = new HtmlStyleElement();
                styleElement.InnerHtml = sStyleText;
                Controls.Add(styleElement);
            }
        }

        /// <summary>
        /// Renders the style file path.
        /// </summary>
        /// <param name="rating">The Rating control.</param>
        /// <param name="sFullPath">The full path.</param>
        private void RenderStyleLinkElement(Rating rating, String sFullPath)
        {
            var styleElement = new HtmlLinkElement();
            styleElement.HRef = sFullPath;
            // Adds the link to the header of the given control's page rather than to the control's
            // own children.
            rating.Page.Header.Controls.Add(styleElement);
        }


        #endregion

        #endregion

        /// <summary>
        /// Orientation in which the rating stars are laid out
        /// </summary>
        public enum RatingOrietation
        {
            /// <summary>
            /// GetScriptDescriptors sends these names to the client through ToString, so renaming a
            /// member changes the string the client receives.
            /// </summary>
            Horizontal = 0,
            Vertical = 1,
        }

        /// <summary>
        /// Precision in which the rating value is shown
        /// </summary>
        public enum RatingPrecision
        {
            /// <summary>
            /// roundOffCurrValue tests only Full and Exact, so Half and any other value take the
            /// half-step branch.
            /// </summary>
            Full = 0,
            Half = 1,
            Exact = 2,
        }
    }
}

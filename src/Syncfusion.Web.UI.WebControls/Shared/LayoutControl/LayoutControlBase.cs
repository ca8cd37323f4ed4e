using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Collections.Generic;

using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
namespace Syncfusion.Web.UI.WebControls.Shared.LayoutControl
{


	#region class LayoutControlBaseDefaults

	/// <summary>
	/// Default values shared by the layout controls; the table, cell and panel defaults classes
	/// inherit these constants.
	/// </summary>
	internal class LayoutControlBaseDefaults
	{
		public const string ClientObjectId = "";
		public const string AutoFormat = "None";
		public const string CustomCSS = "";

		public const int MinHeight = 0;
		public const int MinWidth = 0;

		/// <summary>
		/// Int32.MaxValue stands for "no upper limit" on resizing.
		/// </summary>
		public const int MaxHeight = Int32.MaxValue;
		public const int MaxWidth = Int32.MaxValue;
	}
	#endregion

	/// <summary>
	/// Base class for the Layout control
	/// </summary>
	public abstract class LayoutControlBase : WebControl, ICallbackResourceProvider,
		ICommonControlBase, IScriptProviderService, IAjaxResourceProvider, IScriptControl,
		IAutoFormat
	{
		#region variables
		/// <summary>
		/// Created on first use by ScriptDataWriter and kept for the life of the control instance.
		/// </summary>
		private ClientScriptDataWriter 				m_oDataWriter = null;
		/// <summary>
		/// Stays null until OnInit runs, so ControlImpl and everything that goes through it must
		/// not be used before Init.
		/// </summary>
		private CommonControlBaseImpl<LayoutControlBase> m_sfControlImp = null;
		#endregion

		#region ICommonControlBase properties

		/// <summary>
		/// Gets or sets css is used to customize the look and feel of the control.
		/// </summary>
		[Bindable(true)]
		[Description("Get/set custom css.")]
		[CategoryEx(CategoryExAttribute.ECategory.Resources)]
		[DefaultValue("")]
		public virtual string CustomCSS
		{
			// Returns String.Empty rather than null when nothing is stored, because
			// SetViewStateValue removes the key for the default.
			get { return GetViewStateValue("CustomCSS", String.Empty); }
			set { SetViewStateValue("CustomCSS", value, String.Empty); }
		}

		#endregion

		#region properties

		/// <summary>
		/// Gets or Sets the ClientObjectId of the control.
		/// </summary>
		[Bindable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		[Description("User-specified ID of client script object.")]
		[DefaultValue("")]
		public string ClientObjectId
		{
			get { return GetViewStateValue("ClientObjectId", String.Empty); }
			set { SetViewStateValue("ClientObjectId", value, String.Empty); }
		}
        
        /// <summary>
        /// Get/Set client script data writer
        /// </summary>
        protected internal virtual ClientScriptDataWriter ScriptDataWriter
        {
            get
            {
                // Lazy creation means a derived class that overrides this getter never causes a
                // base writer to be built.
                if (m_oDataWriter == null)
                    m_oDataWriter = new ClientScriptDataWriter();

                return m_oDataWriter;
            }
        }

		#endregion
        
        #region auto format

		/// <summary>
		/// Gets or sets the predefined format of the Layout control
		/// </summary>
		[Bindable(true)]
		[Browsable(true)]
		[Description("Predefined set of colors, border styles, and other settings.")]
		[CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		[TypeConverter(typeof(AutoFormatAsStringConverter))]
        [DefaultValue("None")]
		public virtual string AutoFormat
		{
			// Stored in ViewState, so a value set on one request survives postbacks.
			get { return GetViewStateValue("AutoFormat", LayoutControlBaseDefaults.AutoFormat); }
			set 
			{
				IAutoFormat iAutoFormat = this;
				// Names that are not in the theme list and are not "None" are ignored without an
				// error, so the previous value stays in place.
				if( Array.IndexOf(iAutoFormat.AutoFormats, value) != -1 || value == LayoutControlBaseDefaults.AutoFormat)
				{
					SetViewStateValue("AutoFormat", value, LayoutControlBaseDefaults.AutoFormat);
				}
			}
		}

		#endregion
       
        #region minwidth,minheight,maxwidth,maxheight
        /// <summary>
        /// Sets/gets the minimum height to which the pane can be resized.
        /// </summary>
        [DefaultValue(LayoutControlBaseDefaults.MinHeight)]
        [Bindable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Appearance)]
        [Description("Sets/gets the minimum height to which the pane can be resized.")]
        [Browsable(true)]
        [ExtenderControlProperty]
        [ClientPropertyName("minHeight")]
        public int MinHeight
        {
            get { return GetViewStateValue<int>("MinHeight", LayoutControlBaseDefaults.MinHeight); }
            set
            {
                // Zero and negative values reset to the default, so the stored minimum is always
                // the default or a positive number.
                if (value <= 0)
                    value = LayoutControlBaseDefaults.MinHeight;

                SetViewStateValue("MinHeight", value, LayoutControlBaseDefaults.MinHeight);
            }
        }

        /// <summary>
        /// Sets/gets the minimum Width to which the pane can be resized.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Appearance)]
        [Description("Sets/gets the minimum Width to which the pane can be resized.")]
        [DefaultValue(LayoutControlBaseDefaults.MinWidth)]
        [ExtenderControlProperty]
        [ClientPropertyName("minWidth")]
        public int MinWidth
        {
            get { return GetViewStateValue<int>("MinWidth", LayoutControlBaseDefaults.MinWidth); }
            set
            {
                if (value <= 0)
                    value = LayoutControlBaseDefaults.MinWidth;

                SetViewStateValue("MinWidth", value, LayoutControlBaseDefaults.MinWidth);
            }
        }

        /// <summary>
        /// Sets/gets the maximum height to which the pane can be resized.
        /// </summary>
        [CategoryEx(CategoryExAttribute.ECategory.Appearance)]
        [Description("Sets/gets the minimum height to which the pane can be resized.")]
        [ExtenderControlProperty]
        [ClientPropertyName("maxHeight")]
        [DefaultValue(LayoutControlBaseDefaults.MaxHeight)]
        [Bindable(true)]
        [Browsable(true)]
        public int MaxHeight
        {
            get { return GetViewStateValue<int>("MaxHeight", LayoutControlBaseDefaults.MaxHeight); }
            set
            {
                // A non-positive maximum means "unbounded", and Int32.MaxValue is stored instead.
                if (value <= 0)
                    value = LayoutControlBaseDefaults.MaxHeight;

                SetViewStateValue("MaxHeight", value, LayoutControlBaseDefaults.MaxHeight);
            }
        }

        /// <summary>
        /// Sets/gets the maximum Width to which the pane can be resized.
        /// </summary>
        [DefaultValue(LayoutControlBaseDefaults.MaxHeight)]
        [Description("Sets/gets the minimum Width to which the pane can be resized.")]
        [ExtenderControlProperty]
        [ClientPropertyName("maxWidth")]
        [Browsable(true)]
        [Bindable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Appearance)]
        public int MaxWidth
        {
            // Width reads and writes the height constant; both are Int32.MaxValue, so the result
            // is the same.
            get { return GetViewStateValue<int>("MaxWidth", LayoutControlBaseDefaults.MaxHeight); }
            set
            {
                if (value <= 0)
                    value = LayoutControlBaseDefaults.MaxHeight;

                SetViewStateValue("MaxWidth", value, LayoutControlBaseDefaults.MaxHeight);
            }
        }
        #endregion

        #region web resource manager

        LayoutWebResourceManager m_wrmWebResourceManager = null;
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal LayoutWebResourceManager WebResourceManager
		{
			get
			{
				// Created once per control instance and bound to this control.
				if (m_wrmWebResourceManager == null)
					m_wrmWebResourceManager = new LayoutWebResourceManager(this);

				return m_wrmWebResourceManager;
			}
		}

		#endregion

        #region StateBag maniputions
		/// <summary>
		/// Get the value from the ViewState.
		/// </summary>
		/// <typeparam name="T">The type of the parameter</typeparam>
		/// <param name="sKey">The key of the value</param>
		/// <param name="oDefaultValue">The default value of the parameter</param>
		/// <returns></returns>
		protected T GetViewStateValue<T>(string sKey, T oDefaultValue)
		{
			// A missing key returns the default; the cast throws if the stored object is not of
			// type T.
			object oVal = ViewState[sKey];

			return (oVal == null) ? oDefaultValue : (T)oVal;
		}

		/// <summary>
		/// Sets the value to the ViewState.
		/// </summary>
		/// <param name="sKey">The key of the value</param>
		/// <param name="oValue">The value to store</param>
        /// <param name="oDefValue">The default value</param>
        protected void SetViewStateValue(string sKey, object oValue,object oDefValue)
		{
			// Null or a value equal to the default clears the key rather than storing it. For
			// example, setting MinHeight to 0 leaves ViewState empty for that key, and the getter
			// falls back to the default.
			bool isDefault = oValue != null && oValue.Equals(oDefValue);

            if( oValue != null && !isDefault)
				ViewState[sKey] = oValue;
			else
				ViewState[sKey] = null;
		}

		#endregion

		#region implenets WebControl
		/// <summary>
		/// Accesses the information used to create the tag 
		/// that is associated with this <see cref="W:System.Web.UI.WebControls.WebControl"/> when the control is rendered on a client.
		/// </summary>
		protected override HtmlTextWriterTag TagKey
		{
			get
			{
				return HtmlTextWriterTag.Div;
			}
		}

		/// <summary>
		/// Raises the Init event.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
            
            // Must run before pre-render and rendering, because the script descriptor, callback
            // and reference members all use this instance.
            m_sfControlImp = new CommonControlBaseImpl<LayoutControlBase>( this );
            // Hooks in the size data that is added to the client component description.
            m_sfControlImp.ComponentDescribed += OnLayoutScriptDescribed;
		}
        
        /// <summary>
        /// Raises the PreRender event after registering the resource files.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains event data.</param>
        protected override void OnPreRender(EventArgs e)
        {
            // Resources are registered before base.OnPreRender so they are in place when the base
            // pre-render logic and script registration run.
            RegisterResourceFiles();
            base.OnPreRender(e);            
        }

        /// <summary>
        /// Renders the style to the <see cref="HtmlTextWriter"/> output.
        /// </summary>
        /// <param name="writer">The HttpWriter that writes out the output for this instance</param>
        internal virtual void LoadControlBuiltinStyle(HtmlTextWriter writer)
		{
			CommonRendererBase.RenderControlBuiltinStyle(this, writer, WebResourceManager, CustomCSS, "default.css", "base.css");
		}

		/// <summary>
		/// Renders the end tag followed by the built-in style.
		/// </summary>
		/// <param name="writer"></param>
        public override void RenderEndTag(HtmlTextWriter writer)
		{
			base.RenderEndTag(writer);
			// The built-in style markup is written after the closing div rather than inside it.
			LoadControlBuiltinStyle(writer);
		}

		/// <summary>
		/// Outputs control attributes 
		/// to the specified HtmlTextWriter object for rendering on the client.
		/// </summary>
		/// <param name="writer">An HtmlTextWriter that represents the output stream to render HTML content on the client.</param>
		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			string sClassName = "";
			// The theme class is used when the theme requests it or when no CssClass has been set;
			// a user CssClass alone suppresses it otherwise.
			if(UseAutoFormat() == true || Utilities.IsStringEmpty(CssClass))
				sClassName = CurrentAutoFormat.GetControlCssClass(this);

			// Adds a separating space only when a theme class was produced, so the class string
			// never starts with a space.
			if (!Utilities.IsStringEmpty(sClassName))
				sClassName += " ";

			sClassName += LayoutAutoFormatSettingBase.GetControlBaseCssClass(this);
			
			writer.AddAttribute( HtmlTextWriterAttribute.Class, sClassName );

			string sSavedCssClass = CssClass;
			// CssClass is blanked for the base call so WebControl does not write a second class
			// attribute; the class list is already written above.
			if (!Utilities.IsStringEmpty(sSavedCssClass)) CssClass = "";
			base.AddAttributesToRender( writer );
			// Restored right after the base call, so the property value the page sees does not
			// change.
			if (!Utilities.IsStringEmpty(sSavedCssClass)) CssClass = sSavedCssClass;
		}

		#endregion

		#region implements IAutoFormat
		bool IAutoFormat.HasItems
		{
			get
			{
				return true;
			}
		}

		CommonAutoFormatBase IAutoFormat.GetCurrentAutoFormat()
		{
			return OwnAutoFormatImpl.GetCurrentAutoFormat();
		}

		LayoutAutoFormatImpl m_afiOwnAutoFotmatImpl = null;
		internal LayoutAutoFormatImpl OwnAutoFormatImpl
		{
			get
			{
				// Built on first use through the virtual factory, so derived controls can supply
				// their own theme implementation.
				if (m_afiOwnAutoFotmatImpl == null) m_afiOwnAutoFotmatImpl = CreateAutoFormatImpl();
				
				return m_afiOwnAutoFotmatImpl;
			}
		}

		string IAutoFormat.GetAutoFormatCSSLink(string sAutoFormat)
		{
			return OwnAutoFormatImpl.GetAutoFormatCSSLink(sAutoFormat);
		}

		string[] IAutoFormat.AutoFormats
		{
			get	{ return OwnAutoFormatImpl.AutoFormats; }
		}

		/// <summary>
		/// Override point for derived controls that need a specialised auto format implementation.
		/// </summary>
		internal virtual LayoutAutoFormatImpl CreateAutoFormatImpl()
		{
			LayoutAutoFormatImpl afi = new LayoutAutoFormatImpl(this);
			return afi;
		}

		/// <summary>
		/// Gets the current auto format setting
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal LayoutAutoFormatSettingBase CurrentAutoFormat
		{
			get { return OwnAutoFormatImpl.GetCurrentAutoFormat(); }
		}

		/// <summary>
		///	Gets if the control is using the auto format need.
		/// </summary>
		/// <returns>	True if the control is using the auto format need </returns>
		public bool UseAutoFormat()
		{
			bool bUseAutoFormat = false;

			LayoutAutoFormatSettingBase afsbCurrAutoFormat = OwnAutoFormatImpl.GetCurrentAutoFormat();

			// Returns false when no current theme setting resolves.
			if (afsbCurrAutoFormat != null)
				bUseAutoFormat = afsbCurrAutoFormat.UseAutoFormat;

			return bUseAutoFormat;
		}
	
		#endregion

		#region implenets IScriptProviderService
        /// <summary>
        /// Always true: every callback refresh of this control produces script.
        /// </summary>
        bool IScriptProviderService.RefreshNeedsScript
		{
			get { return true; }
		}
		
        string IScriptProviderService.GetCallbackResultScript()
		{
			string renderCallbackScript = ControlImpl.GetCallbackResultScript();
            return renderCallbackScript;
		}
		#endregion

		#region IScriptControl Members
        IEnumerable<ScriptDescriptor> IScriptControl.GetScriptDescriptors()
		{
            IEnumerable<ScriptDescriptor> descriptors = ControlImpl.GetScriptDescriptors();
            return descriptors;
		}
        /// <summary>
        /// Gets the script references.
        /// </summary>
        /// <returns></returns>
        IEnumerable<ScriptReference> IScriptControl.GetScriptReferences()
        {
            return ControlImpl.GetScriptReferences();
        }
        #endregion

		#region IAjaxResourceProvider Members

		void IAjaxResourceProvider.RegisterControlScriptReference(ScriptReference script)
		{
			ControlImpl.RegisterControlScriptReference(script);
		}
		#endregion

		#region ICallbackResourceProvider Members

		/// <summary>
		/// Registers resource file to the given control
		/// </summary>
		void ICallbackResourceProvider.RegisterResourceFiles()
		{
			RegisterResourceFiles();
		}

		/// <summary>
		/// Register resources
		/// </summary>
		internal virtual void RegisterResourceFiles()
		{
			WebResourceManager.RegisterScriptSet();
		}

		#endregion

        /// <summary>
        /// Raises when the Layout control needs to update its client state.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Syncfusion.Web.UI.WebControls.Shared.Common.CommonControlBaseImpl&lt;Syncfusion.Web.UI.WebControls.Shared.LayoutControl.LayoutControlBase&gt;.DescribeComponentEventArgs"/> instance containing the event data.</param>
        protected virtual void OnLayoutScriptDescribed(object sender, CommonControlBaseImpl<LayoutControlBase>.DescribeComponentEventArgs e)
		{
            // Only sizes set explicitly are sent to the client, as unit strings such as "200px".
            if (Height.IsEmpty == false)
                e.Descriptor.AddProperty("originalHeight", Height.ToString());

            if (Width.IsEmpty == false)
                e.Descriptor.AddProperty("originalWidth", Width.ToString());
        }
        

        /// <summary>
        /// Null until OnInit has run.
        /// </summary>
        internal CommonControlBaseImpl<LayoutControlBase> ControlImpl
        {
            get { return m_sfControlImp; }
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Shared.ButtonAdvControl;
using Syncfusion.Web.UI.WebControls.Shared.ButtonAdvControl.Designer;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    /// <summary>    
    /// The Syncfusion ButtonAdv control has the functionality of an Outlook Smart Tag.  
    /// </summary>
    /// <remarks>
    /// The following example demonstrates how to use the <b>ButtonAdv</b> control with an event.
    /// (source\Examples\ASP.NET\Editors\ButtonAdv.aspx)
    /// <code>
    /// &lt;proptag:ButtonAdv ID=&quot;ButtonAdv&quot; runat=&quot;server&quot; text=&quot; ButtonAdv 1 &quot;
    ///     Width=&quot;150px&quot; OnClick=&quot;ButtonAdv_Click&quot; ScreenTip=&quot;Displays POP3 Supported Messages&quot;
    ///     AutoFormat=&quot;Default&quot;&gt;
    ///     &lt;TemplateSettings EditTemplateValidationGroup="ButtonAdvSample" /&gt;
    ///     &lt;Items&gt;
    ///         &lt;proptag:ButtonAdvItem Text=&quot;ButtonAdvItem1&quot;  Width=&quot;180px&quot;/&gt;
    ///         &lt;proptag:ButtonAdvItem Text=&quot;ButtonAdvItem2&quot; /&gt;
    ///         &lt;proptag:ButtonAdvItem Text=&quot;ButtonAdvItem3&quot; /&gt;
    ///         &lt;proptag:ButtonAdvItem Text=&quot;ButtonAdvItem4&quot;   /&gt;
    ///     &lt;/Items&gt;
    /// &lt;/proptag:ButtonAdv&gt; 
    /// </code>
    /// </remarks>
    [ DefaultProperty( "Text" ) ]
    [ ToolboxBitmap( typeof( Utilities ), "ToolboxIcons.button.bmp" ) ]
    [ ParseChildren( true ) ]
    [ Designer( typeof( ButtonAdvDesigner ) ) ]
    [ ToolboxData( "<{0}:ButtonAdv Text = ButtonAdv runat=server></{0}:ButtonAdv>" )]
    public class ButtonAdv : WebControl, INamingContainer, IPostBackEventHandler, IScriptControl, IScriptProviderService
    {
        #region Data Members

        /// <summary>
        /// Sub-items shown in the drop-down. The list is created once per instance and is never
        /// stored in view state, so it has to be rebuilt from markup or code on every request.
        /// </summary>
        List<ButtonAdvItem> m_buttonItems = new List<ButtonAdvItem>();
        ButtonAdvWebResourceManager m_ribbonWebResourceManager;

        /// <summary>
        /// This field holds the root block during CreateControlHierarchy, but RenderMenuItem
        /// overwrites it with each sub-item block. Anything that reads it after sub-items are built
        /// sees the last item instead of the root.
        /// </summary>
        HtmlBlockElement m_buttonDiv;

        #endregion

        #region Events & Handlers

        /// <summary>
        /// Represents the method that will handle an event that has button.        
        /// </summary>      
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">A 'ButtonAdvClickEventArgs' that contains the event data.</param>
        /// <remarks>
        /// <b>ButtonClickEventHandler</b> is a subscriber of ButtonAdvClickEventArgs.
        /// <br />
        /// The subscribers are called if the event is raised, or else not called.
        /// <br />
        /// To Handle this event use this <b>ButtonClickEventHandler</b> delegate. 
        /// Some events are raised based on the settings in ButtonAdv control.
        /// If the configured properties satisfies the conditions, then only 
        /// the respective event is raised.        
        /// <br />
        /// </remarks>
        /// <example>
        /// The below sample code shows how to implement the events raised by 
        /// this control.
        /// (source\Examples\ASP.NET\Editors\ButtonAdv.aspx)
        /// <code>
        /// &lt;proptag:ButtonAdv ID=&quot;ButtonAdv&quot; runat=&quot;server&quot; text=&quot; ButtonAdv 1 &quot;
        ///     Width=&quot;150px&quot; OnClick=&quot;ButtonAdv_Click&quot; ScreenTip=&quot;Displays POP3 Supported Messages&quot;
        ///     AutoFormat=&quot;Default&quot;&gt;
        ///     &lt;TemplateSettings EditTemplateValidationGroup="ButtonAdvSample" /&gt;
        ///     &lt;Items&gt;
        ///         &lt;proptag:ButtonAdvItem Text=&quot;ButtonAdvItem1&quot;  Width=&quot;180px&quot;/&gt;
        ///         &lt;proptag:ButtonAdvItem Text=&quot;ButtonAdvItem2&quot; /&gt;
        ///         &lt;proptag:ButtonAdvItem Text=&quot;ButtonAdvItem3&quot; /&gt;
        ///         &lt;proptag:ButtonAdvItem Text=&quot;ButtonAdvItem4&quot;   /&gt;
        ///     &lt;/Items&gt;
        /// &lt;/proptag:ButtonAdv&gt; 
        /// </code>
        /// </example>
        public delegate void ButtonClickEventHandler( System.Object Sender,
            ButtonAdvClickEventArgs e );

        /// <summary>
        /// The event is raised when a specific button is clicked. 
        /// </summary>
        /// <remarks> 
        /// This event gives information about the button which was triggered.
        /// <br />
        /// <br />
        /// The below procedure explains how to use this event.
        /// <br />
        /// Include ButtonAdv control in a web form.
        /// <br />
        /// In the property builder window click the "Enable Event Support" checkbox.
        /// <br />
        /// This will result in an EventHandler function getting loaded in the C# code.  
        /// <br />
        /// Add all the Buttons you want to use in the web form.
        /// <br />
        /// Use the ButtonAdvClickEventArgs.ButtonId or 
        /// ButtonAdvClickEventArgs.ButtonText to find which button has 
        /// been triggered.
        ///  
        /// <br />
        /// <br />Example: 
        ///  
        /// if( e.ButtonId == this.ButtonAdv_Approve.ClientID )
        /// <br />
        /// {
        /// <br />
        /// .. MessageBox.Show("Approve process ");
        /// <br />
        /// }
        /// <br />
        /// else if (e.ButtonId == this.ButtonAdv_Deny.ClientID)
        /// <br />
        /// {
        /// <br />
        /// .. MessageBox.Show("Deny process ");
        /// <br />
        /// }
        /// <br />
        /// </remarks>
        public event ButtonClickEventHandler Click;

        #endregion Events & Handlers

        #region Server Control properties

        /// <summary>Indicates that control is in the desing mode(at design time on the form).</summary>
        /// <remarks> False indicates that it is running in the runtime mode. Internal use only.
        /// </remarks>
        [Category( "Appearance" )]
        [Browsable( true )]
        internal bool DesignTime 
        {
            get 
            { 
                return DesignMode; 
            } 
        }
        internal bool UseAutoFormat
        {
            get
            {
                // Any skin other than None counts as autoformat. When it is set,
                // RegisterCssResource ignores CustomCSS.
                return AutoFormat == UIButtonSkins.None ? false : true;
            }
        }

        protected ButtonAdvWebResourceManager WebResourceManager
        {
            get
            {
                // Created lazily through the virtual factory, so a subclass can supply its own
                // manager.
                if ( m_ribbonWebResourceManager == null )
                {
                    m_ribbonWebResourceManager = CreateWebResourceManager();
                }
                return m_ribbonWebResourceManager;
            }
        }

        [Browsable( true )]
        [Category( "Appearance" )]
        private bool IsScriptManagerPresent
        {
            get
            {
                // The cast to object makes this a reference comparison with null, so an overloaded
                // == operator is not used.
                return ScriptManager.GetCurrent( this.Page ) != null;
            }
        }

        ///<summary>Indicates the custom css of the control</summary>
        ///<value>Type: <see cref="string"/><br />
        ///The default value is <b>null</b>.</value>
        ///<remarks>
        /// Set this property with multiple css files each separated by a semicolon. 
        /// <br />
        ///<b> Note :</b> These css files will replace the default stylesheet of the 
        /// control. In client script, customize your control appearance by handling 
        /// the styles defined in these css files.        
        ///</remarks>
        [DefaultValue( "" )]
        [Description( "Custom CSS files delimited by semicolon applied to control." )]
        [Browsable( true )]
        [Editor( typeof( System.Web.UI.Design.UrlEditor ), typeof( UITypeEditor ) )]
        [UrlProperty( "css" )]
        [Bindable( true )]
        [CategoryEx( CategoryExAttribute.ECategory.Resources )]
        public virtual string CustomCSS
        {
            get
            {
                return GetCustomCSS();
            }
            set
            {
                setCustomCSS( value );
            }
        }

        /// <summary>
        /// Represents the sub button items. 
        /// </summary>
        /// <remarks>
        /// Initially button will not have any sub buttons. 
        /// <br />
        /// To add sub buttons use this property
        /// </remarks>
        [PersistenceModeAttribute( PersistenceMode.InnerProperty )]
        [Browsable( true )]
        public List<ButtonAdvItem> Items
        {
            get
            {
                return m_buttonItems;
            }
        }

        /// <summary>
        /// Indicate the text of the control
        /// </summary>
        /// <value>
        /// Type: string
        /// <br />
        /// Default: Empty string.
        /// <br />
        /// </value>
        /// <remarks>
        /// This property indicates the text to be displayed with this control.
        /// Default value is empty.
        /// <br />
        /// If DisplayType is Image Only or Image Above Text this property will
        /// not have any impact.
        /// </remarks>
        [Browsable( true )]
        [Category( "Appearance" )]
        public string Text
        {
            get
            {
                return GetText();
            }
            set
            {
                SetText( value );
            }
        }

        /// <summary>
        /// Indicate the name of the control
        /// </summary>
        /// <value>
        /// Type: string
        /// <br />
        /// Default: Empty string.
        /// <br />
        /// </value>
        /// <remarks>
        /// This property indicates the name attribute rendered with this control.
        /// Default value is empty.
        /// <br />
        /// It is rendered only if DisplayType is Image Only.
        /// </remarks>
        [Browsable( true )]
        [Category( "Appearance" )]
        public string Name
        {
            get
            {
                return GetName();
            }
            set
            {
                SetName( value );
            }
        }

        ///<summary>
        /// Indicates custom client class name.
        ///</summary>
        ///<value>
        /// Type : String
        /// <br/>
        /// Default : Empty String
        ///<br/>
        /// <br/>
        ///</value>
        ///<remarks>
        /// This property will be helpful for while running in client, 
        /// if you customize code in button item extraText property using client script. 
        /// So that you can get actual text attribute by using this property.
        ///</remarks>
        public string CustomClass
        {
            get
            {
                return GetCustomClass();
            }
            set
            {
                SetCustomClass( value );
            }
        }
        /// <summary>
        /// Indicates the extra text of the control
        /// </summary>
        /// <value>
        /// Type: string
        /// <br />
        /// Default: Empty string.
        /// <br />
        /// </value>
        /// <remarks>
        /// This property allows to specifies the additional information about the control.
        /// Default value is null string.
        /// <br />
        /// If DisplayType is Image Only or Image Above Text this property will
        /// not have any impact.
        /// </remarks>
        [Category( "Appearance" )]
        [Browsable( true )]
        public string ExtraText
        {
            get
            {
                return GetExtraText();
            }
            set
            {
                SetExtraText( value );
            }
        }

        /// <summary>
        /// Indicates the text to be displayed when a user 
        /// mouseovers the control.
        /// </summary>
        /// <value>
        /// Type:String.
        /// <br />
        /// Default: Empty string.
        /// <br />
        /// </value> 
        /// <remarks>
        /// This property has no impact if DisplayType is ImageOnly.
        /// <br />     
        /// Use this property to specify screen tip to this control.
        /// </remarks>
        [Browsable( true )]
        [Category( "Appearance" )]
        public string ScreenTip
        {
            get
            {
                return GetScreenTip();
            }
            set
            {
                setScreenTip( value );
            }
        }


        /// <summary>
        /// Indicate the image to be displayed
        /// </summary>
        /// <value>
        /// Type: string
        /// <br />
        /// Default: Empty string.
        /// <br />
        /// </value>
        /// <remarks>
        /// This property indicates that image url to be displayed
        /// with this control.
        /// Default value is empty.
        /// <br />
        /// If DisplayType is TextOnly property will not
        /// have any impact.
        /// </remarks>
        [Category( "Appearance" )]
        [Browsable( true )]
        public string ImageUrl
        {
            get
            {
                return GetImageUrl();
            }
            set
            {
                SetImageUrl( value );
            }
        }

        /// <summary>
        /// Indicate height of control
        /// </summary>
        /// <value>
        /// Type: Unit
        /// <br />
        /// Default: Unit.Empty
        /// <br />
        /// Value grater than 88px could be set.
        /// </value>
        /// <remarks>
        /// This property allows to customize the Height you wish to display
        /// this control.
        /// <br />
        /// Default value is Unit.Empty
        /// If display type is Image above Text property could have default
        /// value.
        /// </remarks>
        [Browsable( true )]
        [ClientPropertyName( "Height" )]
        public override Unit Height
        {
            get
            {
                return GetHeight();
            }
            set
            {
                SetHeight( value );
            }
        }

        /// <summary>
        /// Indicate width of control
        /// </summary>
        /// <value>
        ///Type: Unit
        /// <br />
        /// Default: Unit.Empty
        /// <br />
        /// </value>
        /// <remarks>
        /// This property allows to customize the Width you wish to display
        /// this control.
        /// <br />
        /// Default value is Unit.Empty
        /// </remarks>
        [Browsable( true )]
        [ClientPropertyName( "Width" )]
        public override Unit Width
        {
            get
            {
                return GetWidth();
            }
            set
            {
                SetWidth( value );
            }
        }

        /// <summary>
        /// Indicates the client script action to be executed.
        /// </summary>
        /// <value>
        /// Type: string
        /// <br />
        /// Default: null.
        /// <br />
        /// </value>
        /// <remarks>
        /// This property can be used to pass script text to be executed in
        /// the client script.
        /// <br />
        /// Default value is null.
        /// </remarks>
        [Category( "Appearance" )]
        [ClientPropertyName( "ClientClick" )]
        [Browsable( true )]
        public string OnClientClick
        {
            get
            {
                return GetClientClick();
            }
            set
            {
                SetClientClick( value );
            }
        }

        /// <summary>
        /// Indicates the status of the control
        /// </summary>
        /// <value>
        /// Type: Boolean
        /// <br />
        /// Default: true
        /// <br />
        /// </value>
        /// <remarks>
        /// This property allows to activate or deactivate the control.
        /// </remarks>
        [Browsable( true )]
        [Category( "Appearance" )]
        [ClientPropertyName( "Enabled" )]
        public override bool Enabled
        {
            get
            {
                return GetEnabled();
            }
            set
            {
                SetEnabled( value );
            }
        }

        /// <summary>
        /// Indicates in which display type ButtonAdv to be rendered.
        /// </summary>
        /// <value>
        /// Type : DisplayType,
        /// <br />
        /// Default : DisplayType.ImageBeforeText
        /// <br />
        /// </value>
        /// <remarks>
        /// This property is to indicate in which display type you want to render 
        /// the ButtonAdv.
        /// The display types are specified as follows : 
        /// <br />
        /// DisplayType.ImageBeforeText - An Imge will be followed by Text. 
        /// <br />
        /// DisplayType.ImageAboveText  - The Image will be followed by Text 
        /// in Next Row.
        /// <br />
        /// DisplayType.ImageOnly    - Only Image will be rendered.
        /// <br />
        /// DisplayType.TextOnly   - Only text will be rendered.
        /// <br />
        /// </remarks>
        [Category( "Appearance" )]
        [Browsable( true )]
        public DisplayType DisplayType
        {
            get
            {
                return GetDisplayType();
            }
            set
            {
                SetDisplayType( value );
            }
        }

        /// <summary>
        /// Indicate the control image from the Sprite sheet
        /// </summary>
        /// <value>
        /// Type: string
        /// <br />
        /// Default: Empty string.
        /// <br />
        /// </value>
        /// <remarks>
        /// This property allows to specifies the class name which is used 
        /// get image from the sprite sheet
        /// Default value is empty.
        /// <br />
        /// </remarks>
        [Browsable( true )]
        [Category( "Appearance" )]
        public string ClassName
        {
            get
            {
                return GetClassName();
            }
            set
            {
                SetClassName( value );
            }
        }

        /// <summary>
        /// Specifies the autoformat style to be rendered.
        /// </summary>
        /// <remarks>
        /// AutoFormats for <b>ButtonAdv</b> which are as follows:
        /// Automatically get the corresponding IDelButtonDisplayInfo to
        /// provide settings required for the specified skin
        /// <br />
        /// <br />
        /// AppointmentBlock - Represents the "AppointmentBlock" Skin
        /// <br />
        /// Calender - Represents the "Calendar" Skin
        /// <br />
        /// Checkbox - Represents the "Checkbox" Skin
        /// <br />
        /// comboBox - Represents the "comboBox" Skin
        /// <br />
        /// CommandBar - Represents the "CommandBar" Skin
        /// <br />
        /// Default - Represents the "Default" Skin
        /// <br />
        /// GrayScreenback - Represents the "Gray scale" Skin
        /// <br />
        /// Info - Represents the "Info" Skin
        /// <br />
        /// Inset - Represents the "Inset" Skin
        /// <br />
        /// Large - Represents the "Large" Skin
        /// <br />
        /// Large_Office12 - Represents the "Large_Office12"	 Skin
        /// <br />
        /// Large_Office14 - Represents the "Large_Office14" Skin
        /// <br />
        /// Medium - Represents the "Medium" Skin
        /// <br />
        /// Medium_Office14 - Represents the "Medium_Office14" Skin
        /// <br />
        /// Metro - Represents the "Metro" Skin
        /// <br />
        /// METROStyleButtonAdvIcon1 - Represents the "METROStyleButtonAdvIcon1	" Skin
        /// <br />
        /// METROStyleButton1- Represents the "METROStyleButton1" Skin
        /// <br />
        /// MetroStyledOverflowMenuItem - Represents the "MetroStyledOverflowMenuItem" Skin
        /// <br />
        /// None - Represents the "None" Skin
        /// <br />
        /// NormalAppointmentBlock - Represents the "NormalAppointmentBlock" Skin
        /// <br />
        /// NotAllowedScheduleBlock - Represents the "NotAllowedScheduleBlock" Skin
        /// <br />
        /// OverflowMenuItem - Represents the "OverflowMenuItem" Skin
        /// <br />
        /// Petal - Represents the "Petal" Skin
        /// <br />
        /// Scheduler - Represents the "Scheduler" Skin
        /// <br />
        /// SchedulerBlock - Represents the "SchedulerBlock" Skin
        /// <br />
        /// SchedulerIdleBlock - Represents the "SchedulerIdleBlock" Skin
        /// <br />
        /// <br />
        /// Use this Method to specifies autoformat style which is to be rendered.
        /// </remarks>
        [Browsable( true )]
        [Category( "Appearance" )]
        public UIButtonSkins AutoFormat
        {
            get
            {
                return GetAutoFormat();
            }
            set
            {
                SetAutoFormat( value );
            }
        }

        #region Internal GET & SET methods
        private UIButtonSkins GetAutoFormat()
        {
            // Every property reads from view state and falls back to the default when the key is
            // absent. This works together with SetViewStateValue, which clears the key whenever
            // the default is set.
            return ( UIButtonSkins )GetViewStateValue( "AutoFormat", UIButtonSkins.None );
        }

        private void SetAutoFormat( UIButtonSkins autoformat )
        {
            SetViewStateValue( "AutoFormat", autoformat, UIButtonSkins.None );
        }
        private void setCustomCSS( String value )
        {
            SetViewStateValue( "CustomCSS", value, "" );
        }
        private string GetCustomCSS()
        {
            return ( string )GetViewStateValue( "CustomCSS", "" );
        }

        private void SetItems( ButtonAdvItem items )
        {
            // This stores the value under "className", which is the same key that ClassName uses.
            // Calling it would overwrite ClassName.
            SetViewStateValue( "className", items, m_buttonItems );
        }

        private void setScreenTip( String value )
        {
            SetViewStateValue( "screentip", value, "" );
        }

        private string GetScreenTip()
        {
            return ( string )GetViewStateValue( "screentip", "" );
        }

        private void SetCustomClass( String value )
        {
            SetViewStateValue( "CustomClass", value, "" );
        }
        private string GetCustomClass()
        {
            return ( string )GetViewStateValue( "CustomClass", "" );
        }
        private string GetClassName()
        {
            return ( string )GetViewStateValue( "className", "" );
        }
        private void SetClassName( String className )
        {
            SetViewStateValue( "className", className, "" );
        }
        private string GetText()
        {
            return ( string )GetViewStateValue( "Text", "" );
        }

        private void SetText( string textValue )
        {
            SetViewStateValue( "Text", textValue, "" );
        }

        private void SetHeight( Unit heightValue )
        {
            // The default comes from ButtonAdvDefaults, so setting that default value removes the
            // Height entry from view state.
            SetViewStateValue( "Height", heightValue, ButtonAdvDefaults.Height );
        }

        private void SetWidth( Unit widthValue )
        {
            SetViewStateValue( "Width", widthValue, ButtonAdvDefaults.Width );
        }

        private string GetExtraText()
        {
            return ( string )GetViewStateValue( "ExtraText", "" );
        }

        private void SetExtraText( string extraTextValue )
        {
            SetViewStateValue( "ExtraText", extraTextValue, "" );
        }

        protected virtual ButtonAdvWebResourceManager CreateWebResourceManager()
        {
            ButtonAdvWebResourceManager buttonAdvWebResourceManager = new ButtonAdvWebResourceManager( this );
            return buttonAdvWebResourceManager;
        }

        private string GetImageUrl()
        {
            return ( string )GetViewStateValue( "ImageUrl", "" );
        }
        private Unit GetHeight()
        {
            return ( Unit )GetViewStateValue( "Height", ButtonAdvDefaults.Height );
        }

        private Unit GetWidth()
        {
            return ( Unit )GetViewStateValue( "Width", ButtonAdvDefaults.Width );
        }

        private void SetImageUrl( string imageUrl )
        {
            SetViewStateValue( "ImageUrl", imageUrl, "" ); ;
        }

        private void SetName( String value )
        {
            SetViewStateValue( "Name", value, "" );

        }
        private string GetName()
        {
            return ( string )GetViewStateValue( "Name", "" );
        }
        private string GetClientClick()
        {
            return ( string )GetViewStateValue( "ClientClick", "" );
        }

        private void SetClientClick( string navigateUrl )
        {
            SetViewStateValue( "ClientClick", navigateUrl, "" );
        }

        private DisplayType GetDisplayType()
        {
            return ( DisplayType )GetViewStateValue( "DisplayType", Shared.DisplayType.ImageBeforeText );
        }

        private void SetDisplayType( DisplayType type )
        {
            SetViewStateValue( "DisplayType", type, Shared.DisplayType.ImageBeforeText );
        }

        private bool GetEnabled()
        {
            return ( bool )GetViewStateValue( "Enabled", true );
        }

        private void SetEnabled( bool enable )
        {
            SetViewStateValue( "Enabled", enable, true );
        }
        #endregion Internal GET & SET methods

        /// <summary>
        /// Returns the stored value, or oDefValue when the key is missing or was cleared.
        /// </summary>
        protected object GetViewStateValue( string sKey, object oDefValue )
        {
            object o = ViewState[sKey];
            if ( o == null )
            {
                o = oDefValue;
            }
            return o;
        }

        /// <summary>
        /// Stores a value only when it is non-null and not Equals to the default. A null value or
        /// the default clears the key instead, which keeps view state small. For example,
        /// SetText("") removes "Text", and GetText then returns "".
        /// </summary>
        protected void SetViewStateValue( string sKey, object oValue, object oDefValue )
        {
            bool bEquals = oValue != null && oValue.Equals( oDefValue );

            if ( oValue != null && bEquals == false )
            {
                ViewState[sKey] = oValue;
            }
            else
            {
                ViewState[sKey] = null;
            }
        }

        #endregion Server Control properties

        /// <summary>
        /// Overriden to provide our tag key(we want to generate hierarchy based on DIV tag)
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                return HtmlTextWriterTag.Div;
            }
        }

        /// <summary>
        /// This method is used to create Child controls/ register CSS files
        /// used for the control look and feel.
        /// </summary>
        /// <remarks>It is strongly not suggested to call this method.</remarks>
        protected override void OnPreRender( EventArgs e )
        {
            //In non-desing mode construct hierarchy of control class before rendering
            if ( !DesignTime )
            {
                // The hierarchy is rebuilt on every PreRender from the current property values.
                // Controls added here are not restored across postbacks.
                this.CreateControlHierarchy();
            }

            //Register all css resources(external and internal if needed) in current page
            this.RegisterCssResource();
            // The scripts the resource manager registered (jQuery's helpers, SF_Utils, which
            // ButtonAdv.js calls) go into the page.
            WebResourceManager.FlushRegistrationData();

            try
            {
                // During a callback the control is not registered with the ScriptManager.
                // IScriptProviderService.GetCallbackResultScript supplies the script instead.
                if ( this.IsScriptManagerPresent && !this.Page.IsCallback )
                {
                    // register the control to be an AJAX control
                    ScriptManager.GetCurrent( this.Page ).RegisterScriptControl<ButtonAdv>( this );
                    ScriptManager.GetCurrent( this.Page ).RegisterScriptDescriptors(
                        this );
                }
                else if ( !IsScriptManagerPresent )
                {
                    // Outside design time the control needs an AJAX ScriptManager on the page, and
                    // without one it throws here.
                    throw new InvalidOperationException( "No ScriptManager found in page" );
                }
                //Call base
                base.OnPreRender( e );
            }
            finally
            {
            }
        }


        /// <summary>
        /// This method sets the properties and perform actions. 
        /// </summary>
        /// <remarks> 
        /// The properties and actions done in this method is based on the settings 
        /// done to control.
        /// <br />
        /// It is strongly recommended not to call this method.
        /// </remarks>
        protected override void Render( HtmlTextWriter writer )
        {
            //In design mode construct hierarchy because we don't have OnPreRender event at design time
            if ( DesignMode )
            {
                // At design time PreRender does not run, so the hierarchy and styles are built
                // here before base rendering.
                this.CreateControlHierarchy();

                //Register all css resources so they will be included in Page-Preview at design-time
                this.RegisterCssResource();
            }

            //Call base rendering
            base.Render( writer );
        }

        /// <summary>
        /// Method to create hierarchy of child (server) controls needed to truly implement functionality 
        /// of control
        /// </summary>
        private void CreateControlHierarchy()
        {
            // First clear the existing controls
            this.Controls.Clear();

            //at first create the root element
            this.RenderRootElement();

            // Renders Button Display
            this.RenderButtonDisplayType();

            this.RenderSubMenuItems();
        }

        private void RegisterCssResource()
        {
            // Stylesheets are linked by URL only on a normal request at run time. At design time,
            // or during an async postback, the CSS text is loaded and inlined as a style element
            // inside the control, so the partial update still carries its styles.
            bool bRelativePathRegistration = !Utilities.IsDesignTime() &&
                    !Syncfusion.Web.UI.WebControls.Shared.Common.Utilities.IsAsyncPostBack( this.Page );

            String sFullCssString = String.Empty;

            //Autoformat is set
            //If autoformat set to anything but None ignore CustomCSS set 

            //Registering the css
            if ( this.UseAutoFormat )
            {
                // The skin name is lowercased to form the file name. For example, Large_Office12
                // gives "ButtonAdv_large_office12.css".
                string strCssFileName = "ButtonAdv_" + AutoFormat.ToString().ToLower() + ".css";
                if ( bRelativePathRegistration )
                {
                    string sFullPath = WebResourceManager.GetWebResourceUrl( EResourceFileType.Min, EResourceScope.Min, strCssFileName );
                    this.RenderStyleLinkElement( this, sFullPath );
                }
                else
                {
                    sFullCssString = WebResourceManager.GetResourceBodyString( EResourceFileType.Min, EResourceScope.Min, strCssFileName );
                    RenderStyle( sFullCssString );
                }
            }
            else
            {
                //If CustomCSS is set 
                //Add all css resources to page header

                if ( !Utilities.IsStringEmpty( this.CustomCSS ) )
                {
                    // CustomCSS may list several files separated by semicolons. Empty entries are
                    // skipped, and each path is resolved relative to the control.
                    string[] arrCustomCss = Syncfusion.Web.UI.WebControls.Shared.Common.Utilities.SplitCustomCSSString( this.CustomCSS );
                    foreach ( string item in arrCustomCss )
                    {
                        if ( !Utilities.IsStringEmpty( item ) )
                        {
                            String sFullPath = this.ResolveClientUrl( item );

                            // RenderStyleLinkElement registers one marker key per path, so each
                            // custom file reaches the header once.
                            this.RenderStyleLinkElement( this, sFullPath );
                        }
                    }
                }
                else
                {
                    //Add default theme css files to page header

                    if ( bRelativePathRegistration )
                    {
                        string sFullPath = WebResourceManager.GetWebResourceUrl( EResourceFileType.Min, EResourceScope.Min, "ButtonAdv_default.css" );
                        this.RenderStyleLinkElement( this, sFullPath );
                    }
                    else
                    {
                        sFullCssString = WebResourceManager.GetResourceBodyString( EResourceFileType.Min, EResourceScope.Min, "ButtonAdv_default.css" );
                        RenderStyle( sFullCssString );
                    }
                }
            }

            // The base stylesheet is always registered, after the skin or custom CSS, and it uses
            // its own marker key so it is not blocked by the skin link.
            if ( bRelativePathRegistration )
            {
                string sFullPath = WebResourceManager.GetWebResourceUrl( EResourceFileType.Min, EResourceScope.Min, "ButtonAdv_base.css" );
                this.RenderBaseStyleLinkElement( this, sFullPath );
            }
            else
            {
                sFullCssString = WebResourceManager.GetResourceBodyString( EResourceFileType.Min, EResourceScope.Min, "ButtonAdv_base.css" );
                RenderStyle( sFullCssString );
            }
        }

        private void RenderBaseStyleLinkElement( ButtonAdv ButtonAdv, string sFullPath )
        {
            // An empty script block registered under this key acts as a once-per-page flag.
            // Several ButtonAdv controls, or repeated PreRender calls, then add only one link to
            // the header.
            if ( !this.Page.ClientScript.IsClientScriptBlockRegistered( this.GetType(), "Syncfusion.Web.UI.ButtonAdvBase" ) )
            {
                //This registration must be here (otherwise stylesheet will be rendered multiple times if Autocallback event occurs-
                // in that case OnPreRender event will be called multiple times)
                this.Page.ClientScript.RegisterClientScriptBlock( this.GetType(), "Syncfusion.Web.UI.ButtonAdvBase", "" );

                HtmlLinkElement theStyle = new HtmlLinkElement();
                theStyle.HRef = sFullPath;

                // This needs a page with runat="server" on its head. Page.Header is null
                // otherwise.
                ButtonAdv.Page.Header.Controls.Add( theStyle );
            }
        }

        /// <summary>
        /// Inlined CSS is added as a child of this control, so it is rendered inside the control's
        /// div rather than in the head. Empty text adds nothing.
        /// </summary>
        private void RenderStyle( string sStyleText )
        {
            if ( !Utilities.IsStringEmpty( sStyleText ) )
            {
                HtmlStyleElement theStyle = new HtmlStyleElement();
                theStyle.InnerHtml = sStyleText;

                this.Controls.Add( theStyle );
            }
        }

        private void RenderStyleLinkElement( ButtonAdv ButtonAdv, string sFullPath )
        {
            // The key includes the stylesheet path, so each distinct stylesheet is linked once per
            // page.
            string sKey = "Syncfusion.Web.UI.ButtonAdv:" + sFullPath;
            if ( !this.Page.ClientScript.IsClientScriptBlockRegistered( this.GetType(), sKey ) )
            {
                //This registration must be here (otherwise stylesheet will be rendered multiple times if Autocallback event occurs-
                // in that case OnPreRender event will be called multiple times)
                this.Page.ClientScript.RegisterClientScriptBlock( this.GetType(), sKey, "" );

                HtmlLinkElement theStyle = new HtmlLinkElement();
                theStyle.HRef = sFullPath;

                ButtonAdv.Page.Header.Controls.Add( theStyle );
            }
        }

        #region Child control rendering methods
        protected void RenderRootElement()
        {
            // The child IDs below are fixed suffixes. INamingContainer makes their client IDs
            // unique per control, which lets the client script find these parts.
            m_buttonDiv = new HtmlBlockElement();
            // assigned specific id format so that shortcutkeys has to be assinged by client script
            m_buttonDiv.ID += "OUB";

            //Add our height and width
            m_buttonDiv.Style.Add( HtmlTextWriterStyle.Height, this.Height.ToString() );
            m_buttonDiv.Style.Add( HtmlTextWriterStyle.Width, this.Width.ToString() );

            // This sets the class of the outer control element. m_buttonDiv gets its own class
            // below.
            HtmlGenericControlEx.SetClassName( this, "btnRoot" );

            // ImageSplit gets its own root class, but RenderButtonDisplayType has no case for it,
            // so its content is drawn as ImageBeforeText.
            if ( DisplayType == DisplayType.ImageSplit )
            {
                if ( !String.IsNullOrEmpty( this.CustomClass ) )
                {
                    HtmlGenericControlEx.SetClassName( m_buttonDiv, "oub_split " + CustomClass );
                }
                else
                {
                    HtmlGenericControlEx.SetClassName( m_buttonDiv, "oub_split" );
                }
            }
            else if ( !String.IsNullOrEmpty( CustomClass ) )
            {
                HtmlGenericControlEx.SetClassName( m_buttonDiv, "oub " + CustomClass );
            }
            else
            {
                HtmlGenericControlEx.SetClassName( m_buttonDiv, "oub" );
            }
            this.Controls.Add( m_buttonDiv );
        }

        protected void RenderButtonDisplayType()
        {
            // Unknown values, including ImageSplit, fall back to ImageBeforeText.
            switch ( DisplayType )
            {
                case Shared.DisplayType.ImageAboveText:
                    ImageAboveText();
                    break;
                case Shared.DisplayType.ImageBeforeText:
                    ImageBeforeText();
                    break;
                case Shared.DisplayType.ImageOnly:
                    ImageOnly();
                    break;
                case Shared.DisplayType.TextOnly:
                    TextOnly();
                    break;
                default:
                    ImageBeforeText();
                    break;
            }
        }
        private void ImageBeforeText()
        {
            HtmlBlockElement contentDiv = new HtmlBlockElement();
            contentDiv.ID += "ContentDiv";
            if ( DesignMode )
            {
                // At design time the content border is set to zero.
                HtmlGenericControlEx.SetStyle( contentDiv, CSSManager.CSSStyle.Border, "0" );
            }
            HtmlGenericControlEx.SetClassName( contentDiv, "contentDiv" );
            if ( !String.IsNullOrEmpty( ScreenTip ) )
            {
                contentDiv.ClassName += " itemwithscreentip";
                HtmlGenericControlEx.SetCustomAttribute( contentDiv, "screenTip", ScreenTip );
            }
            m_buttonDiv.Controls.Add( contentDiv );

            HtmlTable btnItem = new HtmlTable();
            btnItem.CellSpacing = 0;
            btnItem.Style.Add( HtmlTextWriterStyle.TextAlign, "center" );
            HtmlGenericControlEx.SetClassName( btnItem, "btnItem" );
            contentDiv.Controls.Add( btnItem );

            HtmlTableRow btnItem_row = new HtmlTableRow();
            btnItem.Controls.Add( btnItem_row );

            HtmlTableCell btnItem_cell_img = new HtmlTableCell();
            btnItem_row.Controls.Add( btnItem_cell_img );

            // A non-empty ImageUrl takes priority. Otherwise an empty div carrying ClassName is
            // used, so an image can come from a sprite sheet.
            if ( ImageUrl.Length != 0 )
            {
                HtmlImage btnItem_img = new HtmlImage();
                btnItem_img.Src = ImageUrl;
                btnItem_cell_img.Controls.Add( btnItem_img );
            }
            else
            {
                HtmlBlockElement btnItem_img_div = new HtmlBlockElement();
                HtmlGenericControlEx.SetClassName( btnItem_img_div, ClassName );
                btnItem_cell_img.Controls.Add( btnItem_img_div );
            }

            HtmlTableCell btnItem_cell_text = new HtmlTableCell();
            btnItem_row.Controls.Add( btnItem_cell_text );

            Label lblbtnText = new Label();
            lblbtnText.Text = Text;
            HtmlGenericControlEx.SetClassName( lblbtnText, "btnText" );
            btnItem_cell_text.Controls.Add( lblbtnText );
            if ( !String.IsNullOrEmpty( ExtraText ) )
            {

                Label lblbtnExtraText = new Label();
                HtmlGenericControlEx.SetClassName( lblbtnExtraText, "extraText" );
                // ExtraText is placed on its own line through a literal break tag, and Label does
                // not encode it.
                lblbtnExtraText.Text = "<br />" + ExtraText;
                btnItem_cell_text.Controls.Add( lblbtnExtraText );
            }
            // This replaces the class set earlier. Disabled takes the place of the screen-tip
            // class, so a disabled button loses its screen-tip styling even though the screenTip
            // attribute stays. When it is enabled and has no tip, the class ends with a trailing
            // space.
            HtmlGenericControlEx.SetClassName( contentDiv, "contentDiv" +
              ( !Enabled
                    ? " Disabled"
                    : !String.IsNullOrEmpty( ScreenTip ) ? " itemwithscreentip" : " " ) );

            // The drop-down arrow appears only when sub-items exist. Its cell is added as a third
            // cell in the same row.
            if ( m_buttonItems.Count > 0 )
            {
                contentDiv.ClassName += " dropDownMenu";

                HtmlTableCell btRow_cell_btn = new HtmlTableCell();
                btnItem_row.Controls.Add( btRow_cell_btn );
                HtmlImage drpdownimg = new HtmlImage();
                drpdownimg.Src = this.Page.ClientScript.GetWebResourceUrl( this.GetType(), "Syncfusion.Web.UI.WebControls.Shared.ButtonAdv.Images.arrow.gif" );
                btRow_cell_btn.Controls.Add( drpdownimg );

            }
        }
        private void ImageAboveText()
        {
            HtmlBlockElement contentDiv = new HtmlBlockElement();
            contentDiv.ID += "ContentDiv";
            HtmlGenericControlEx.SetClassName( contentDiv, "contentDiv" );
            if ( DesignMode )
            {
                HtmlGenericControlEx.SetStyle( contentDiv, CSSManager.CSSStyle.Border, "0" );
            }
            if ( !String.IsNullOrEmpty( ScreenTip ) )
            {
                contentDiv.ClassName += " itemwithscreentip";
                HtmlGenericControlEx.SetCustomAttribute( contentDiv, "screenTip", ScreenTip );
            }
            m_buttonDiv.Controls.Add( contentDiv );
            HtmlTable btnItem = new HtmlTable();
            btnItem.Style.Add( HtmlTextWriterStyle.TextAlign, "center" );
            btnItem.CellSpacing = 0;
            HtmlGenericControlEx.SetClassName( btnItem, "btnItem" );
            contentDiv.Controls.Add( btnItem );

            HtmlTableRow btnItem_row_img = new HtmlTableRow();
            btnItem.Controls.Add( btnItem_row_img );

            HtmlTableCell btnItem_cell_img = new HtmlTableCell();
            btnItem_row_img.Controls.Add( btnItem_cell_img );

            if ( ImageUrl.Length != 0 )
            {
                HtmlImage btnItem_img = new HtmlImage();
                btnItem_img.Src = ImageUrl;
                btnItem_cell_img.Controls.Add( btnItem_img );
            }
            else
            {
                HtmlBlockElement btnItem_img_div = new HtmlBlockElement();

                HtmlGenericControlEx.SetClassName( btnItem_img_div, ClassName );
                btnItem_cell_img.Controls.Add( btnItem_img_div );
            }

            HtmlTableRow btnItem_row_text = new HtmlTableRow();
            btnItem.Controls.Add( btnItem_row_text );

            HtmlTableCell btnItem_cell_text = new HtmlTableCell();
            btnItem_row_text.Controls.Add( btnItem_cell_text );

            Label lblbtnText = new Label();
            HtmlGenericControlEx.SetClassName( lblbtnText, "btnText" );
            lblbtnText.Text = Text;
            btnItem_cell_text.Controls.Add( lblbtnText );

            HtmlGenericControlEx.SetClassName( contentDiv, "contentDiv" +
               ( !Enabled
                    ? " Disabled"
                    : !String.IsNullOrEmpty( ScreenTip ) ? " itemwithscreentip" : " " ) );

            if ( m_buttonItems.Count > 0 )
            {
                contentDiv.ClassName += " dropDownMenu";

                // In this layout the arrow gets a separate row below the text.
                HtmlTableRow btnImgRow = new HtmlTableRow();
                btnItem.Controls.Add( btnImgRow );
                HtmlTableCell btnImgCell = new HtmlTableCell();
                btnImgRow.Controls.Add( btnImgCell );
                HtmlImage drpdownimg = new HtmlImage();
                drpdownimg.Src = this.Page.ClientScript.GetWebResourceUrl( this.GetType(), "Syncfusion.Web.UI.WebControls.Shared.ButtonAdv.Images.arrow.gif" );
                btnImgCell.Controls.Add( drpdownimg );

            }

        }
        private void ImageOnly()
        {
            HtmlBlockElement contentDiv = new HtmlBlockElement();
            contentDiv.ID += "ContentDiv";
            HtmlGenericControlEx.SetClassName( contentDiv, "contentDiv" );

            if ( DesignMode )
            {
                HtmlGenericControlEx.SetStyle( contentDiv, CSSManager.CSSStyle.Border, "0" );
            }
            // The name attribute is rendered only in the ImageOnly layout.
            if ( !String.IsNullOrEmpty( Name ) )
            {
                HtmlGenericControlEx.SetCustomAttribute( contentDiv, "name", Name );
            }
            if ( !String.IsNullOrEmpty( ScreenTip ) )
            {
                contentDiv.ClassName += " itemwithscreentip";
                HtmlGenericControlEx.SetCustomAttribute( contentDiv, "screenTip", ScreenTip );
            }
            m_buttonDiv.Controls.Add( contentDiv );
            HtmlTable btnItem = new HtmlTable();
            btnItem.Style.Add( HtmlTextWriterStyle.TextAlign, "center" );
            btnItem.CellSpacing = 0;
            HtmlGenericControlEx.SetClassName( btnItem, "btnItem" );
            contentDiv.Controls.Add( btnItem );

            HtmlTableRow btnItem_row_img = new HtmlTableRow();
            btnItem.Controls.Add( btnItem_row_img );

            HtmlTableCell btnItem_cell_img = new HtmlTableCell();
            btnItem_row_img.Controls.Add( btnItem_cell_img );

            if ( ImageUrl.Length != 0 )
            {
                HtmlImage btnItem_img = new HtmlImage();
                btnItem_img.Src = ImageUrl;
                btnItem_cell_img.Controls.Add( btnItem_img );
            }
            else
            {
                HtmlBlockElement btnItem_img_div = new HtmlBlockElement();
                HtmlGenericControlEx.SetClassName( btnItem_img_div, ClassName );
                btnItem_cell_img.Controls.Add( btnItem_img_div );
            }

            HtmlGenericControlEx.SetClassName( contentDiv, "contentDiv" +
                ( !Enabled
                    ? " Disabled"
                    : !String.IsNullOrEmpty( ScreenTip ) ? " itemwithscreentip" : " " ) );
            if ( m_buttonItems.Count > 0 )
            {
                contentDiv.ClassName += " dropDownMenu";
                HtmlTableCell btRow_cell_btn = new HtmlTableCell();
                btnItem_row_img.Controls.Add( btRow_cell_btn );
                HtmlImage drpdownimg = new HtmlImage();
                drpdownimg.Src = this.Page.ClientScript.GetWebResourceUrl( this.GetType(), "Syncfusion.Web.UI.WebControls.Shared.ButtonAdv.Images.arrow.gif" );
                btRow_cell_btn.Controls.Add( drpdownimg );
            }

        }
        private void TextOnly()
        {
            HtmlBlockElement contentDiv = new HtmlBlockElement();
            // creating the content div
            contentDiv.ID += "ContentDiv";
            HtmlGenericControlEx.SetClassName( contentDiv, "contentDiv" );

            if ( DesignMode )
            {
                HtmlGenericControlEx.SetStyle( contentDiv, CSSManager.CSSStyle.Border, "0" );
            }
            if ( !String.IsNullOrEmpty( ScreenTip ) )
            {
                contentDiv.ClassName += " itemwithscreentip";
                HtmlGenericControlEx.SetCustomAttribute( contentDiv, "screenTip", ScreenTip );
            }
            m_buttonDiv.Controls.Add( contentDiv );

            HtmlTable btnItem = new HtmlTable();
            // Text-only content is left-aligned, while the image layouts are centered.
            btnItem.Style.Add( HtmlTextWriterStyle.TextAlign, "left" );
            btnItem.CellSpacing = 0;
            HtmlGenericControlEx.SetClassName( btnItem, "btnItem" );
            contentDiv.Controls.Add( btnItem );

            HtmlTableRow btnItem_row_text = new HtmlTableRow();
            btnItem.Controls.Add( btnItem_row_text );

            HtmlTableCell btnItem_cell_text = new HtmlTableCell();
            btnItem_row_text.Controls.Add( btnItem_cell_text );

            Label lblbtnText = new Label();
            lblbtnText.Text = Text;
            HtmlGenericControlEx.SetClassName( lblbtnText, "btnText" );
            btnItem_cell_text.Controls.Add( lblbtnText );
            if ( !String.IsNullOrEmpty( ExtraText ) )
            {
                Label lblbtnExtraText = new Label();
                HtmlGenericControlEx.SetClassName( lblbtnExtraText, "extraText" );
                lblbtnExtraText.Text = "<br />" + ExtraText;
                btnItem_cell_text.Controls.Add( lblbtnExtraText );
            }
            HtmlGenericControlEx.SetClassName( contentDiv, "contentDiv" +
               ( !Enabled
                    ? " Disabled"
                    : !String.IsNullOrEmpty( ScreenTip ) ? " itemwithscreentip" : " " ) );

            if ( m_buttonItems.Count > 0 )
            {
                contentDiv.ClassName += " dropDownMenu";

                HtmlTableCell btRow_cell_btn = new HtmlTableCell();
                btnItem_row_text.Controls.Add( btRow_cell_btn );
                HtmlImage drpdownimg = new HtmlImage();
                drpdownimg.Src = this.Page.ClientScript.GetWebResourceUrl( this.GetType(), "Syncfusion.Web.UI.WebControls.Shared.ButtonAdv.Images.arrow.gif" );
                btRow_cell_btn.Controls.Add( drpdownimg );

            }

        }

        /// <summary>
        /// Builds one drop-down entry. The ID suffix is the item's position in Items. IndexOf
        /// returns the first match, so an item added twice gets the same ID for both entries.
        /// </summary>
        public HtmlControl RenderMenuItem( ButtonAdvItem item )
        {
            int index = Items.IndexOf( item );
            string textCssClass = "imageBeforeText";

            // This overwrites the root block field. After this, m_buttonDiv is the most recent
            // sub-item.
            m_buttonDiv = new HtmlBlockElement();
            m_buttonDiv.ID += "SubItem_";
            m_buttonDiv.ID += index;
            HtmlGenericControlEx.SetClassName( m_buttonDiv, "officeUIButton_menu" );

            if ( !item.Enabled )
            {
                m_buttonDiv.ClassName += " Disabled";
            }

            HtmlBlockElement contentDiv = new HtmlBlockElement();
            // creating the content div
            contentDiv.ID += "ContentDiv";
            HtmlGenericControlEx.SetClassName( contentDiv, "contentDivMenu" );
            if ( !string.IsNullOrEmpty( item.Name ) )
            {
                HtmlGenericControlEx.SetCustomAttribute( contentDiv, "name", item.Name );
            }
            m_buttonDiv.Controls.Add( contentDiv );

            HtmlTable btnItem = new HtmlTable();
            btnItem.CellSpacing = 0;
            btnItem.CellPadding = 2;
            HtmlGenericControlEx.SetClassName( btnItem, "btnItemMenu" );
            contentDiv.Controls.Add( btnItem );

            HtmlTableRow btnItem_row = new HtmlTableRow(); // inner row class 
            btnItem.Controls.Add( btnItem_row );

            string id = this.ClientID;

            HtmlTableCell btnItem_cell_img = new HtmlTableCell();
            HtmlGenericControlEx.SetClassName( btnItem_cell_img, "btnImage" );
            btnItem_row.Controls.Add( btnItem_cell_img );
            // If both ImageUrl and ClassName are empty, the image cell stays empty, so the text
            // columns still line up.
            if ( !string.IsNullOrEmpty( item.ImageUrl ) )
            {
                HtmlImage btnItem_img = new HtmlImage();
                btnItem_img.Src = item.ImageUrl;
                btnItem_cell_img.Controls.Add( btnItem_img );
            }
            else if ( !string.IsNullOrEmpty( item.ClassName ) )
            {
                HtmlBlockElement btnItem_img_div = new HtmlBlockElement();
                HtmlGenericControlEx.SetClassName( btnItem_img_div, item.ClassName );
                btnItem_cell_img.Controls.Add( btnItem_img_div );
            }

            HtmlTableCell btnItem_cell_text = new HtmlTableCell();
            btnItem_row.Controls.Add( btnItem_cell_text );

            Label lblbtnText = new Label();
            HtmlGenericControlEx.SetClassName( lblbtnText, "btnText" );
            lblbtnText.Text = item.Text;
            btnItem_cell_text.Controls.Add( lblbtnText );
            if ( !String.IsNullOrEmpty( item.ExtraText ) )
            {

                Label lblbtnExtraText = new Label();
                // There is no space, so the class comes out as "extraTextimageBeforeText".
                HtmlGenericControlEx.SetClassName( lblbtnExtraText, "extraText" + textCssClass );
                lblbtnExtraText.Text = "<br />" + item.ExtraText;
                btnItem_cell_text.Controls.Add( lblbtnExtraText );
            }
            return m_buttonDiv;
        }

        /// <summary>
        /// This must run after RenderRootElement and the display layout, while m_buttonDiv is still
        /// the root. The dropdown container is added to the root first and only then filled,
        /// because RenderMenuItem replaces the field.
        /// </summary>
        protected void RenderSubMenuItems()
        {
            if ( Items.Count > 0 )
            {
                m_buttonDiv.ClassName += " dropDownMenu";
                HtmlBlockElement buttonDropDown = new HtmlBlockElement();
                
                buttonDropDown.ID += "MenuDropDown";
                HtmlGenericControlEx.SetClassName( buttonDropDown, "buttonDropDown" );
                // The list starts hidden, and the client script is expected to show it.
                HtmlGenericControlEx.SetStyle( buttonDropDown, CSSManager.CSSStyle.Display, "none" );

                m_buttonDiv.Controls.Add( buttonDropDown );

                foreach ( ButtonAdvItem item in Items )
                {
                    buttonDropDown.Controls.Add( RenderMenuItem( item ) );
                }
            }
        }

        #endregion Child control rendering methods

        #region Event handling methods
        /// <summary>
        /// Method to handle post back event by server side.
        /// </summary>
        /// <param name="sEventArgument">
        /// Argument for post back event
        /// </param>
        /// <remarks>
        /// <b>(Can be ignored)</b><br />
        /// When a post back happens, this method is called to process further actions.
        /// <br />
        /// Default implementation RaisePostBackEvent passes all
        ///     information to HandlePostBackEvent method.
        /// </remarks>
        public virtual void RaisePostBackEvent( string sEventArgument )
        {
            HandlePostBackEvent( sEventArgument );
        }

        /// <summary>
        /// This method handles the PostBack event and raises the Click event.
        /// </summary>
        /// <remarks> 
        /// <b>(Can be ignored)</b>
        /// <br /> 
        /// The implementation HandlePostBackEvent finds the clicked button or
        /// sub item and raises the Click event for it. 
        /// <br />
        /// The override implementation can add post process.
        /// </remarks>
        protected virtual void HandlePostBackEvent( string sEventArgument )
        {
            string sId = "";
            List<ButtonAdvItem> items = new List<ButtonAdvItem>();
            // The argument has the form "index|id". A non-empty id reports that id. Otherwise the
            // index selects the sub-item. For example, "2" or "2|" raises Click for Items[2], and
            // "0|ctl00_Btn" reports ctl00_Btn.
            string[] arrArgs = sEventArgument.Split( '|' );

            // This is parsed even when the id is used. A non-numeric first part throws
            // FormatException, and an empty one throws as well.
            int index_ButtonAdv = Convert.ToInt32( arrArgs[0] );

            if ( 1 < arrArgs.Length )
                sId = arrArgs[1];

            if ( sId.Length > 0 )
            {
                // The items list passed to the event is always new and empty.
                ButtonAdvClickEventArgs oEventArgs = new ButtonAdvClickEventArgs( sId, items );
                OnItemSelect( oEventArgs );
            }
            else
            {
                // An index outside Items throws ArgumentOutOfRangeException. The null check only
                // covers null entries in the list.
                ButtonAdvItem currentItem = this.Items[index_ButtonAdv];
                if ( currentItem != null )
                {
                    ButtonAdvClickEventArgs oEventArgs = new ButtonAdvClickEventArgs( currentItem, items );
                    OnItemSelect( oEventArgs );
                }
            }
        }

        /// <summary>
        /// Method to raise post back event based on result of parsing call back result
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnItemSelect( ButtonAdvClickEventArgs e )
        {
            // The delegate is copied before the null check, so a handler removed at the same
            // moment cannot leave a null to invoke.
            ButtonClickEventHandler handler = this.Click;
            if ( handler != null )
            {
                handler( this, e );
            }
        }
        #endregion Event handling methods

        #region Implementation of IScriptControl
        IEnumerable<ScriptDescriptor> IScriptControl.GetScriptDescriptors()
        {
            // The client type name must match the class that ButtonAdv.js registers. The
            // properties added below become client properties of that component.
            ScriptComponentDescriptor descriptor = new ButtonAdvDescriptor( "Syncfusion.Web.UI.WebControls.Shared.ButtonAdv", this.ClientID );

            //Add client element reference for control
            descriptor.AddProperty( "ClientId", ClientID );
            //Add unique id to call PostBackEvent
            descriptor.AddProperty( "UniqueId", UniqueID );
            //Add client click script
            descriptor.AddProperty( "ClientClick", OnClientClick );
            //Add enabled state
            descriptor.AddProperty( "Enabled", Enabled );

            //Return descriptor for control
            return new ScriptDescriptor[] { descriptor };
        }

        IEnumerable<ScriptReference> IScriptControl.GetScriptReferences()
        {
            //Create JavaScript file reference for this control
            ScriptReference reference = new ScriptReference( this.Page.ClientScript.GetWebResourceUrl( typeof( ButtonAdv ),
                "Syncfusion.Web.UI.WebControls.Shared.ButtonAdv.Scripts.ButtonAdv.js" ) );

            //Return script reference
            yield return reference;

        }

        #endregion

        #region IScriptProviderService Members

        bool IScriptProviderService.RefreshNeedsScript
        {
            // This always returns true, so a callback refresh always re-sends this control's
            // script.
            get { return true; }
        }

        /// <summary>
        /// Exposes the protected GetScript so the callback path can emit the descriptor's creation
        /// script directly.
        /// </summary>
        private class ButtonAdvDescriptor : ScriptControlDescriptor
        {
            public ButtonAdvDescriptor( string type, string elementID )
                : base( type, elementID )
            {
            }
            public string GetRegisteredScripts()
            {
                return base.GetScript();
            }
        }

        String IScriptProviderService.GetCallbackResultScript()
        {
            String sBuf = "";

            IEnumerable<ScriptDescriptor> descriptors = ( ( IScriptControl )this ).GetScriptDescriptors();

            if ( descriptors != null )
            {
                // Register scripts here
                foreach ( ButtonAdvDescriptor descriptor in descriptors )
                {
                    // The creation scripts of all descriptors are joined in order, and the result
                    // is empty when there are none.
                    sBuf += descriptor.GetRegisteredScripts();
                }
            }

            return sBuf;
        }

        #endregion
    }
}

using System;
using System.Web.UI;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Specialized;
using System.Drawing.Design; // in order to encapsulate editor attribute

using System.Globalization;
using System.Text.RegularExpressions;

using Syncfusion.Core.Licensing;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Licensing;



namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Summary description for BaseEditTextBox.
	/// </summary>
	[LicenseProvider( typeof( FusionLicenseProvider ) ), ValidationProperty( "Text" )]
	public abstract class BaseEditTextBox:WebControl, INamingContainer, ICustomTypeDescriptor
	{
		// constants ******************************************
		// *NOTE , Always use "/" at the end of the default Path String 

		// File template for rendering base edit function registration
		private const string c_sTemlateBaseEditScript =
			@"<script language=""javascript"" src=""{0}BaseEdit.js""></script>";

		private const string c_sTemlateBrowsersCompatibilityScript =
			@"<script language=""javascript"" src=""{0}BrowsersCompatibility.js""></script>";

		private const string c_sTemlateUtilityLibraryScript =
			@"<script language=""javascript"" src=""{0}UtilityLibrary.js""></script>";

		private const string c_sDefMask = ".*";



		/// <summary>
		/// Virtual path to the tools package.
		/// </summary>
		/// <remarks>
		/// Customers should not use this constant.
		/// </remarks>
		internal const string ToolsVirtualDir = "/Syncfusion_4_4_0_51/Resources/SharedWeb/";
		/// <summary>
		/// Relative path to the tool images.
		/// </summary>
		/// <remarks>
		/// Customers should not use this constant.
		/// </remarks>
		internal const string ImagesDir = "Images/";

		/// <summary>
		/// Relative path to tools streaming scripts.
		/// </summary>
		/// <remarks>
		/// Customers should not use this constant.
		/// </remarks>
		internal const string ScriptsDir = "Scripts/";


		#region Client scripting constants
		// Constants for client-side functions parameters
		private const string c_sClientDataAttribute_ClientID = "ClntID";
		private const string c_sClientDataAttribute_ClientTooltip = "ClntTooltip";
		private const string c_sClientDataAttribute_InstanceName = "ClntInstanceName";
		private const string c_sClientDataAttribute_TextBoxID = "ClntTextBoxID";
		private const string c_sClientCEVAttribute_ClientOnValueChange = "ClientOnValueChange";
		private const string c_sClientCEVAttribute_ClientOnMouseOver = "ClientOnMouseOver";
		private const string c_sClientCEVAttribute_ClientOnMouseOut = "ClientOnMouseOut";
		private const string c_sClientCEVAttribute_ClientOnFocusIn = "ClientOnFocusIn";
		private const string c_sClientCEVAttribute_ClientOnFocusOut = "ClientOnFocusOut";

		// view state defaults

		// *NOTE, do not set defaults to null
		private const string c_sDefaultClientObjectID = "";
		private const string c_sDefaultClientOnValueChange = "";
		private const string c_sDefaultClientOnMouseOver = "";
		private const string c_sDefaultClientOnMouseOut = "";
		private const string c_sDefaultClientOnFocusIn = "";
		private const string c_sDefaultClientOnFocusOut = "";


		private const TextAlign c_taDefaultTextAlign = TextAlign.Left;
		#endregion



		// events *********************************************
		#region Events declaration
		public event EventHandler TextChanged;

		public event EventHandler ValueChanged;
		#endregion 

		protected string m_strRegExp = null;

		/// <summary>
		/// The default mask is in place until RegExp is assigned a different pattern.
		/// </summary>
		protected Regex m_regExp = new Regex( c_sDefMask );

		protected TextBoxEx m_textBox = null;

		// holds cultury information used by derived classes
		protected CultureInfo m_ciDefaultCultureInfo;

		protected CultureInfo DefaultCultureInfo { get { return m_ciDefaultCultureInfo; } }

		// holds user overridden culture sensitive property names used for filtering design properties
		protected abstract Hashtable UserOverrideCultureProperties { get; }

		// Text

		/// <summary>
		/// Gets and sets the User-specified ID of client script object.
		/// </summary>
		/// <remarks>
		/// If specified, this is used as the value of ScriptObjectName property
		/// </remarks>		
		[
		DescriptionAttribute ( "User-specified ID of client script object." ),
		BindableAttribute(true),
		DefaultValue( c_sDefaultClientObjectID ),
		Category ( "Misc" )
		]
		public string ClientObjectID
		{
			get
			{
				object oRetVal = GetViewState ( "ClientObjectID", c_sDefaultClientObjectID );
				return ( string ) oRetVal;
			}

			set
			{
				SetViewState ( "ClientObjectID", value, c_sDefaultClientObjectID );
				// Dropping the cached manager makes the next access call GetClientScriptManager
				// again. The script object name then reflects the new ID.
				m_csmClientScriptManagerBase = null;
			}
		}

		[Browsable(false)]
		[Description("The text to be displayed on the control.")]
		public string Text
		{
			get
			{
				// unprediction: can be out of sync with [Text] property of inner TextBox
				object oRetVal = GetViewState ( "Text", string.Empty );
				return ( ( string ) oRetVal );
			}

			set
			{
				// Equal values are ignored, so repeated assignments of the same text raise no
				// event. The comparison is against view state, not against the inner TextBox.
				if ( Text != value )
				{
					m_textBox.Text = value;
					SetViewState ( "Text", value, string.Empty );

					// Before a postback has been loaded, assignments only store the text. Change
					// events are raised only after AttachOnPreLoad has run.
					if ( IsPreLoad() )
					{
						UpdateValue();
						OnTextChanged(EventArgs.Empty);
					}
				}
			}
		}

		[Browsable(false)]
		[Description("The Regular Expression to be implemented for the control.")]
		public string RegExp
		{
			get{return GetViewStateString("RegExp");}
			set
			{
				if(RegExp != value)
				{
					SetViewStateString("RegExp", value);

					// The pattern is compiled when it is set. A pattern Regex cannot parse throws
					// here, and the stored string has already changed by that point.
					m_regExp = new Regex(value);
				}
			}
		}	

		[Browsable(false)]
		[Description("Check if the text is valid for this position based on the mask.")]
		public bool IsValid
		{
			// With the default ".*" mask, every string is valid, including an empty one.
			get {return ValidateValue(Text);}
		}	

		[Category("Action")]
		[Description("Client-side function to call when value changet.")]
		[Bindable(true)]
		[DefaultValue(c_sDefaultClientOnValueChange)]
		public string ClientSideOnValueChange
		{
			get
			{         				
				object oRetVal = GetViewState ( "ClientSideOnValueChange", string.Empty );
				return ( ( string ) oRetVal );
			}

			set
			{
				SetViewState ( "ClientSideOnValueChange", value, c_sDefaultClientOnValueChange );
			}
		}

		[Category("Action")]
		[Description("Client-side function to call when mouse enters control.")]
		[Bindable(true)]
		[DefaultValue(c_sDefaultClientOnMouseOver)]
		public string ClientSideOnMouseOver
		{
			get
			{         				
				object oRetVal = GetViewState ( "ClientSideOnMouseOver", string.Empty );
				return ( ( string ) oRetVal );
			}

			set
			{
				SetViewState ( "ClientSideOnMouseOver", value, c_sDefaultClientOnMouseOver );
			}
		}

		[Category("Action")]
		[Description("Client-side function to call when mouse leaves control")]
		[Bindable(true)]
		[DefaultValue(c_sDefaultClientOnMouseOut)]
		public string ClientSideOnMouseOut
		{
			get
			{         				
				object oRetVal = GetViewState ( "ClientSideOnMouseOut", string.Empty );
				return ( ( string ) oRetVal );
			}

			set
			{
				SetViewState ( "ClientSideOnMouseOut", value, c_sDefaultClientOnMouseOut );
			}
		}

		[Category("Action")]
		[Description("Client-side function to call when focus leaves in control.")]
		[Bindable(true)]
		[DefaultValue(c_sDefaultClientOnFocusIn)]
		public string ClientSideOnFocusIn
		{
			get
			{         				
				object oRetVal = GetViewState ( "ClientSideOnFocusIn", string.Empty );
				return ( ( string ) oRetVal );
			}

			set
			{
				SetViewState ( "ClientSideOnFocusIn", value, c_sDefaultClientOnFocusIn );
			}
		}


		[Category("Action")]
		[Description("Client-side function to call when focus leaves out control. ")]
		[Bindable(true)]
		[DefaultValue(c_sDefaultClientOnFocusOut)]
		public string ClientSideOnFocusOut
		{
			get
			{         				
				object oRetVal = GetViewState ( "ClientSideOnFocusOut", string.Empty );
				return ( ( string ) oRetVal );
			}

			set
			{
				SetViewState ( "ClientSideOnFocusOut", value, c_sDefaultClientOnFocusOut );
			}
		}

		// ----- operations -----

		// Call this function to obtain the Java script class name on client side.
		protected string JScriptWrappedClass
		{
			get
			{
				string strRetVal = ClientScriptManager.ScriptObjectName;
				return strRetVal;
			}
		}

		/// <summary>
		/// Gets and sets the root path of all images used by this control.
		/// </summary>
		/// <remarks>
		/// Default value is ToolsVirtualDir + ImagesDir.
		/// </remarks>
		[
		DescriptionAttribute( "Specifies the root path of all images used by this control." ),
		DefaultValue ( ToolsVirtualDir + ImagesDir )
		]
		public string ImageFilesPath
		{
			get
			{
				// Read state from viewState bag.
				object oValue = ViewState [ "ImagesPath" ];

				// return default value if the state is null.
				if ( oValue == null )
					return ToolsVirtualDir + ImagesDir;

				// return string value of the state.
				return ( ( string ) oValue ).Trim();
			}
			set
			{
				// Assigning the default path stores null, which keeps view state small. The getter
				// then rebuilds the default and trims any stored value.
				ViewState [ "ImagesPath" ] = value !=  ToolsVirtualDir + ImagesDir ? value : null;
			}
		}

		/// <summary>
		/// Gets and sets the virtual path of Java script files used by this control.
		/// </summary>
		/// <remarks>
		/// Default value is ToolsVirtualDir + ScriptsDir.
		/// </remarks>
		[
		DescriptionAttribute( "Specifies the virtual path of Java script files used by this control." ),
		DefaultValue ( ToolsVirtualDir + ScriptsDir )
		]
		public string ScriptFilesPath
		{
			get
			{
				// Read state from viewState bag.
				object oValue = ViewState [ "ScriptsPath" ];

				// return default value if the state is null.
				if ( oValue == null )
					return ToolsVirtualDir + ScriptsDir;

				// return string value of the state.
				return ( ( string ) oValue ).Trim();
			}
			set
			{
				// Same rule as ImageFilesPath. The default path is never stored, and stored values
				// are trimmed on read.
				ViewState [ "ScriptsPath" ] = value !=  ToolsVirtualDir + ScriptsDir ? value : null;
			}
		}



		private bool m_bPreLoad = false;

		// holds initialization state (true - component is initialized)

		private bool m_bLoaded = false;

		private bool m_bInit = false;
		private bool m_bPreInit = true;	// initialization only flag

		// holds object used to generated of client script references
		protected TextBoxClientScriptManagerBase ClientScriptManager
		{
			get
			{
				// lazy initialization
				if ( m_csmClientScriptManagerBase == null )
					m_csmClientScriptManagerBase = GetClientScriptManager();

				return m_csmClientScriptManagerBase;
			}
		}

		/// <summary>
		/// When implemented by a derived class, responsable for initializing corresponding  
		/// javascript class manager.
		/// </summary>
		protected abstract TextBoxClientScriptManagerBase GetClientScriptManager();

		// member used to hold instance of derive class from TextBoxClientScriptManagerBase
		private TextBoxClientScriptManagerBase m_csmClientScriptManagerBase = null;

		// ----------------------------------
		// Resource and scripting functions
		// ----------------------------------

		protected string GetResolvedImageFilesPath(string filename)
		{
			string fn = filename.Trim();

			// At design time there is no Page to map paths against, so the physical resource
			// folder is used instead.
			if ( Utilities.IsDesignTime() )
				// in design-time, use default image folder 
				return Utilities.GetPhysicalResourceWriteOutPath( typeof( BaseEditTextBox ).Assembly ) + @"Images\" + fn;

			// we can call this function in run-time only (inside of Page)
			if ( ImageFilesPath != string.Empty )
			{
				// see if default folder exists
				string sPath = Page.MapPath( ImageFilesPath );
				// The configured folder is used only if it exists on disk. Otherwise the path
				// falls back to the folder the assembly resources are written out to.
				if ( System.IO.Directory.Exists( sPath ) )
					return ImageFilesPath + fn;				
			}

			return Utilities.GetVirtualResourceWriteOutPath( typeof( BaseEditTextBox ).Assembly ) + @"Images\" + fn;	
		}

		/// <summary>
		/// Resolves the physical path for client scripts used with this control.
		/// </summary>
		[Syncfusion.Documentation.DocumentationExcludeAttribute()]
		protected string GetResolvedScriptFilesPath()
		{
			if ( Utilities.IsDesignTime() )
				// in design-time, use default script folder
				return Utilities.GetPhysicalResourceWriteOutPath( typeof( BaseEditTextBox ).Assembly ) + @"Scripts\";

			// we can call this function in run-time only (inside of Page)
			if ( ScriptFilesPath != string.Empty )
			{
				// see if directory exists
				string sPath = Page.MapPath( ScriptFilesPath );
				// Same fallback as for images. A missing or empty ScriptFilesPath leads to the
				// write-out folder.
				if ( System.IO.Directory.Exists( sPath ) )
					return ScriptFilesPath;
			}

			// return default script folder
			return Utilities.GetVirtualResourceWriteOutPath( typeof( BaseEditTextBox ).Assembly ) + @"Scripts\";
		}

		/// <summary>
		/// Write out all Java Script resources from this assembly that this control uses
		/// </summary>
		/// <remarks>
		/// This method is called in OnPreRender
		/// </remarks>		
		[Syncfusion.Documentation.DocumentationExcludeAttribute()]
		protected virtual void ResolveResourceFiles()
		{
			try
			{
				// Scripts are extracted only at run time, and only when the configured script
				// folder is empty or missing.
				if ( !Utilities.IsDesignTime() ) // Can't call MapPath on this bitmap, so don't overwrite if in the design-time
					if ( ScriptFilesPath == string.Empty ||
						!System.IO.Directory.Exists( Page.MapPath( ScriptFilesPath ) ) )
						Utilities.CreateAllFilesInNamespace( @"Syncfusion.Web.UI.WebControls.Tools.Controls.Scripts", typeof( BaseEditTextBox ).Assembly, "Scripts");

				// Note: we always need to save the images, regardless of design mode or 
				// runtime (design mode is, formally, not, but Syncfusion.Web.UI.WebControls.Tools.ExplorersTree has its own mode) 
				if ( Utilities.IsDesignTime() ||
					ImageFilesPath == string.Empty ||
					!System.IO.Directory.Exists( Page.MapPath( ImageFilesPath ) ) )
					Utilities.CreateAllFilesInNamespace(@"Syncfusion.Web.UI.WebControls.Tools.Controls.Images", typeof( BaseEditTextBox ).Assembly, "Images");
			}
			catch (Exception exc)
			{
				// Only UnauthorizedAccessException is rethrown. It is wrapped with a description
				// of the folders involved, and the original is kept as the inner exception.
				if ( exc is UnauthorizedAccessException )
					// take a detailed description of the folder issue, and throw an appropriate exception
					throw new UnauthorizedAccessException("Exception occured while trying to write out Image and Script files from assembly resource to application path." +
						"To fix this, either provide sufficient permissions to the application directory (give User 'Everyone', 'Write' permissions, for example)" +
						"or make sure to install the " + base.GetType().Name + " Image and Script files in their default path (" + ScriptFilesPath + ", for " +
						"example)", exc);
			}
		}

		// --------------
		// Size settings
		// --------------
		/// <summary>
		/// Gets or sets the control's width.
		/// </summary>
		/// <remarks>
		/// The design editing support is supported at generic level (in contrast with Infragistics way).
		/// </remarks>
		[PersistenceMode(PersistenceMode.Attribute), DefaultValue(300),
		Description ( "The Width of the Control." ) 
		]
		public override Unit Width
		{
			get
			{
				return base.Width;
			}

			set
			{
				// The inner TextBox is kept the same size as the outer span. The assignment is
				// skipped when the value is unchanged.
				if (base.Width != value)
				{
					base.Width=value;
					m_textBox.Width=value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the control's height
		/// </summary>
		/// <remarks>
		/// The design editing support is supported at generic level (in contrast with Infragistics way).
		/// </remarks>
		[ Bindable( true ), DescriptionAttribute( " The Height of the Control." ) ]
		public override Unit Height
		{
			get
			{
				return base.Height;
			}
			set
			{
				if (base.Height != value)
				{
					// Mirrors Height to the inner TextBox, as Width does.
					base.Height=value;
					m_textBox.Height=value;
				}
			}
		}

		/// <summary>
		/// Gets/sets the text alignment.
		/// </summary>
		[
		Bindable( true ),
		Browsable( true ),
		DescriptionAttribute( " Text alignment." ), 
		DefaultValue( c_taDefaultTextAlign)
		]
		public virtual TextAlign TextAlignment
		{
			get
			{
				// Read state from viewState bag.
				object oValue = GetViewState ( "TextAlignment", GetDefaultTextAlignment() );

				return ( TextAlign ) oValue;
			}

			set
			{
				SetViewState( "TextAlignment", value, GetDefaultTextAlignment());
			}
		}

		/// <summary>
		/// Override this to change the default alignment. TextAlignment uses it both as the
		/// fallback on read and to decide what is not stored.
		/// </summary>
		protected virtual TextAlign GetDefaultTextAlignment() { return c_taDefaultTextAlign; }

		/// <summary>
		/// Sets the culture defined rules of choosing property values to generated at design time.
		/// </summary>
		/// <remarks>
		/// This is configuration setting. Use to finetune the design time export output.
		/// </remarks>
		[RefreshPropertiesAttribute(RefreshProperties.Repaint)]
		public abstract CultureSourceType CultureSource { get; set; }		

		protected class TextBoxEx:TextBox, IPostBackDataHandler
		{
			public delegate void UpdateDelegate();

			UpdateDelegate m_udUpdateDelegate = null;

			public TextBoxEx( UpdateDelegate fnUpdate ):base()
			{
				m_udUpdateDelegate = fnUpdate;
			}

			/// <summary>
			/// This runs for every postback that carries the field. It always returns true, whether
			/// or not the posted text differs from the previous value.
			/// </summary>
			bool IPostBackDataHandler.LoadPostData( string postDataKey, NameValueCollection postCollection )
			{
				bool bRetVal = false;

				string strOldVal = Text;

				string strNewVal = postCollection[ postDataKey ];
				// Text is assigned before the callback, so OnPreLoad in the owner can read the
				// posted value from m_textBox.Text.
				Text = strNewVal;

				if ( m_udUpdateDelegate != null ) m_udUpdateDelegate();

				bRetVal = true;
				return bRetVal;
			}
		}

		// ServerSide culture named used to initialize d_ciServerSide
		protected virtual void InitializeDefaultCultureInfo( string sServerSideCultureName )
		{
			m_ciDefaultCultureInfo = new CultureInfo( sServerSideCultureName, true );
		}

		protected CultureInfo CloneDefaultCultureInfo()
		{
			// clone serverside culture info
			// to keep server-side culture unchanged
			return (CultureInfo)m_ciDefaultCultureInfo.Clone();
		}

		public BaseEditTextBox()
		{
			// Assembly resolver
			try
			{
				// The resolver is attached only for the licensing check and is removed in the
				// finally block. It therefore stays registered on the AppDomain only while that
				// check runs, even if the check throws.
				System.AppDomain.CurrentDomain.AssemblyResolve+=new ResolveEventHandler(SharedWebAssembly.AssemblyResolver);

				new Syncfusion.Core.Licensing.LicensedWebComponent(typeof (BaseEditTextBox));
			}
			finally
			{
				// This removal uses a new delegate instance. It still detaches the handler,
				// because delegates compare equal when they have the same target method.
				System.AppDomain.CurrentDomain.AssemblyResolve-=new ResolveEventHandler(SharedWebAssembly.AssemblyResolver);
			}
			// initialize child editbox
			m_textBox = new TextBoxEx( new TextBoxEx.UpdateDelegate( AttachOnPreLoad ) ); 
			Controls.Add( m_textBox );

			// init default culture info
			InitializeDefaultCultureInfo( Utilities.ServerSideCulture.Name );

			// This goes through base to bypass the override's comparison. The value matches
			// DefaultValue(300).
			base.Width = 300;
		}
		
		// track initialiazation time
		
		protected override void OnInit( EventArgs e)
		{
			base.OnInit( e );

			// After OnInit the control is no longer in pre-init. m_bInit stays true until view
			// state is loaded.
			m_bPreInit = false;	// exit after OnInit
			m_bInit = true;		// allow editing
		}

		protected override void OnLoad( EventArgs e)
		{
			base.OnLoad( e );

			m_bLoaded = true;	// allow editing

			// update object model
			// do it here because of lazy inizialization of some serialized properties
			// spo we ensure than all properties inside of editor are properly set
			UpdateText();
			UpdateValue();
			UpdateRegExp();
		}

		protected override void LoadViewState(object savedState)
		{
			base.LoadViewState (savedState);

			// there is no need for designtime Init anymore
			m_bInit = false;
		}

		/// <summary>
		/// The flag must be set before OnPreLoad runs. The Text setter inside OnPreLoad checks
		/// IsPreLoad, and only then calls UpdateValue and raises TextChanged.
		/// </summary>
		private void AttachOnPreLoad()
		{
			m_bPreLoad = true;
			OnPreLoad ( EventArgs.Empty );
		}

		protected virtual void OnPreLoad ( EventArgs e )
		{
			// This routes the posted text through the Text setter. TextChanged fires only when the
			// posted text differs from the text held in view state.
			Text = m_textBox.Text;
			UpdateValue();
			UpdateRegExp();
		}

		protected virtual void UpdateValue()
		{
			// Not implemented
		}

		protected virtual void UpdateText()
		{
			// Not implemented
		}

		protected virtual void UpdateRegExp()
		{
		}

		protected override void OnPreRender ( EventArgs e )
		{
			base.OnPreRender( e );

			// generate html resource files
			ResolveResourceFiles ();

			// generate scripts
			OnRegisterClientScriptBlocks();
		}

		protected override void Render(HtmlTextWriter output)
		{
			// for runtime mode only
			if ( !Utilities.IsDesignTime())
			{
				// write scripting code to register component on client-side
				RegisterConstructionCode(output);

				// assign ID to element									 
				m_textBox.ID = m_textBox.UniqueID;

				// add java-script handlers to all elements
				m_textBox.Attributes[ "onkeydown" ] = string.Format( @"return {0}.OnKeyDown( event, this );", JScriptWrappedClass);
				m_textBox.Attributes[ "onkeypress" ] = string.Format( @"return {0}.OnKeyPress( event, this );", JScriptWrappedClass);
				m_textBox.Attributes[ "onfocus" ] =  string.Format( @"return {0}.OnFocus( event, this );", JScriptWrappedClass);
				m_textBox.Attributes[ "onblur" ] = string.Format( @"return {0}.OnBlur( event, this );", JScriptWrappedClass);
				m_textBox.Attributes[ "onpaste" ] = string.Format( @"return {0}.OnPaste( event, this );", JScriptWrappedClass);
				// Dragging inside the field is cancelled, so text can enter only through the key
				// and paste handlers above.
				m_textBox.Attributes[ "ondrag" ] = @"return false;";
				m_textBox.Attributes[ "ClientID" ] = this.ClientID;
			
				Attributes[ "onmouseover" ] = string.Format( @"return {0}.OnMouseOver( event, this );", JScriptWrappedClass);
				Attributes[ "onmouseout" ] = string.Format( @"return {0}.OnMouseOut( event, this );", JScriptWrappedClass);

				// add support for ClientSideOnValueChange property
				if ( !Utilities.IsStringEmpty( ClientSideOnValueChange ) )
					SetCustomAttribute (this, c_sClientCEVAttribute_ClientOnValueChange, ClientSideOnValueChange);

				// add support for ClientSideOnMouseOver property
				if ( !Utilities.IsStringEmpty( ClientSideOnMouseOver ) )
					SetCustomAttribute (this, c_sClientCEVAttribute_ClientOnMouseOver, ClientSideOnMouseOver);

				// add support for ClientSideOnMouseOut property
				if ( !Utilities.IsStringEmpty( ClientSideOnMouseOut ) )
					SetCustomAttribute (this, c_sClientCEVAttribute_ClientOnMouseOut, ClientSideOnMouseOut);

				// add support for ClientSideOnFocusIn property
				if ( !Utilities.IsStringEmpty( ClientSideOnFocusIn ) )
					SetCustomAttribute (this, c_sClientCEVAttribute_ClientOnFocusIn, ClientSideOnFocusIn);

				// add support for ClientSideOnFocusOut property
				if ( !Utilities.IsStringEmpty( ClientSideOnFocusOut ) )
					SetCustomAttribute (this, c_sClientCEVAttribute_ClientOnFocusOut, ClientSideOnFocusOut);

				// Pass client ID, page ID, and scriptObjectName to JavaScript so these values
				// can be used on the client to identify the pane being invoked.
				SetCustomAttribute (this, c_sClientDataAttribute_ClientID, this.ClientID);
				SetCustomAttribute (this, c_sClientDataAttribute_InstanceName, ClientScriptManager.ScriptObjectName);

				// Colons in the unique ID are replaced with underscores to form the element ID
				// passed to the client script.
				string sEditorId = m_textBox.ID.Replace( ':', '_' );				

				SetCustomAttribute (this, c_sClientDataAttribute_TextBoxID, sEditorId);
				
				// support of tool tip that can be set in client-side
				if (!Utilities.IsStringEmpty(ToolTip))
					SetCustomAttribute (this, c_sClientDataAttribute_ClientTooltip, ToolTip);
			}

			// This runs at design time too, so the designer shows the alignment.
			HtmlGenericControlEx.SetStyleTextAlignment ( m_textBox, TextAlignment);

			// generate html resource files (if any)
			ResolveResourceFiles ();

			if ( !Utilities.IsDesignTime() )
			{
				HtmlInputHidden hidHidden = new HtmlInputHidden();

				// The hidden field is named after ClientID plus "_hidden". Client script and
				// derived classes locate it by that name.
				hidHidden.ID = ClientID + "_hidden";
				hidHidden.Value = GetHiddenElementValue() ;

				hidHidden.RenderControl( output );
			}

			// render the control
			base.Render( output );
		}

		/// <summary>
		/// Gets the value of hidden HTML element, used to track user changes in client-side.
		/// </summary>
		/// <remarks>
		/// Each derives class must overrides it in order to support other functionality
		/// related to hidden HTML element.
		/// </remarks>
		/// <returns>String value.</returns>
		protected virtual string GetHiddenElementValue()
		{
			// The base class keeps no client state in the hidden field.
			return string.Empty; // base edit's tools do not use this member
		}

		protected void SetCustomAttribute(WebControl ctrlParent,string sAttrName,string sValue)
		{
			ctrlParent.Attributes.Add(sAttrName,sValue);
		}

		// Text changes

		protected virtual void OnTextChanged ( EventArgs e )
		{
			if ( TextChanged != null )
				TextChanged( this, e );
		}

		protected virtual void OnValueChange ( EventArgs e )
		{
			if ( ValueChanged != null )
				ValueChanged( this, e );
		}

		#region Rendering properties
		// Replace Panel to Span
		protected override HtmlTextWriterTag TagKey{get{ return HtmlTextWriterTag.Span; }}
		#endregion

		#region Logic for client scripting
		
		protected void RegisterConstructionCode( HtmlTextWriter hwWriter )
		{
			string strConstructionCode = ClientScriptManager.ControlConstructionCode;
			// Construction code is registered only when the manager produces some. The key is
			// derived from UniqueID, so each instance registers its own block once.
			if ( !Utilities.IsStringEmpty( strConstructionCode ) )
			{
				Syncfusion.Web.UI.WebControls.Tools.Common.WebResourceManager.RegisterControlStartupScript(this, Syncfusion.Web.UI.WebControls.Tools.Common.WebResourceManager.GenerateKeyUniqueID(this.UniqueID), strConstructionCode);
			}
		}

		#endregion
		
		#region Base Edit's internal functions
		protected bool CanUpdate()
		{
			// Updates are allowed from OnInit until view state loads, and again from OnLoad
			// onward.
			bool bRetVal = (m_bInit || m_bLoaded);

			return bRetVal;
		}

		protected bool IsPreInit()
		{
			return m_bPreInit;
		}

		protected bool IsLoaded()
		{
			return m_bLoaded;
		}

		protected bool IsPreLoad()
		{
			return m_bPreLoad;
		}
		#endregion


		protected virtual void OnRegisterClientScriptBlocks()
		{
			// The checks below use page-wide keys. Several instances on one page therefore emit
			// each script tag only once. Registration order sets the tag order: compatibility,
			// then utility library, then base edit.
			UniqueClientHTMLManager.Ensure( Page );

			if ( !Page.IsClientScriptBlockRegistered("BrowsersCompatibility") )
				Page.RegisterClientScriptBlock("BrowsersCompatibility", 
					string.Format( c_sTemlateBrowsersCompatibilityScript, 
					GetResolvedScriptFilesPath() ) );

			if ( !Page.IsClientScriptBlockRegistered("UtilityLibrary") )
				Page.RegisterClientScriptBlock("UtilityLibrary", 
					string.Format( c_sTemlateUtilityLibraryScript, 
					GetResolvedScriptFilesPath() ) );

			if ( !Page.IsClientScriptBlockRegistered("BaseEdit") )
				Page.RegisterClientScriptBlock("BaseEdit", 
					string.Format( c_sTemlateBaseEditScript, 
					GetResolvedScriptFilesPath() ) );
		}
		
		// validation logic

		protected virtual bool ValidateValue(string value)
		{
			// m_regExp is never null. It starts with the default mask and is replaced only by a
			// successful compile in RegExp.
			return m_regExp.IsMatch(value);
		}

		protected void SetViewState(string name,object oValue,object defValue)
		{
			// A null value is ignored, so the previously stored value stays. A value equal to its
			// default is stored as null, which removes it from view state, and the getter then
			// returns the default. For example, setting ClientSideOnMouseOver to "" clears the
			// entry. This is why defaults must not be null.
			if (oValue != null)
			{
				bool valueEqualsDefault = oValue.Equals(defValue);
				ViewState[name] = valueEqualsDefault ? null : oValue;
			}
		}

		protected void SetViewStateString(string name,object value)
		{
			// store zerolength string
			SetViewState(name,value,string.Empty);
		}

		protected object GetViewState(string name,object defValue)
		{
			// read view state and trancefer to owner
			object oRetVal = ViewState[name];
			if (oRetVal == null)
			{
				return defValue;
			}

			return oRetVal;
		}

		protected string GetViewStateString(string name)
		{
			// read strnig stored in view state
			return (string)GetViewState(name,string.Empty);
		}

		#region Support filtering of browsable design properties

		Object ICustomTypeDescriptor.GetPropertyOwner( PropertyDescriptor pd )
		{
			return this;
		}
		public System.ComponentModel.AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this,true);
		}
		String ICustomTypeDescriptor.GetClassName()
		{
			return TypeDescriptor.GetClassName(this,true);
		}
		String ICustomTypeDescriptor.GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this,true);
		}
		TypeConverter ICustomTypeDescriptor.GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}
		EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}
		PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}
		object ICustomTypeDescriptor.GetEditor( Type editorBaseType )
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}	
		EventDescriptorCollection ICustomTypeDescriptor.GetEvents( Attribute[] attributes )
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}
		EventDescriptorCollection ICustomTypeDescriptor.GetEvents() {
			return TypeDescriptor.GetEvents(this, true);
		}
		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
		{
			return TypeDescriptor.GetProperties( this, true );
		}	
		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties( Attribute[] attributes )
		{
			PropertyDescriptorCollection oProps = TypeDescriptor.GetProperties( this, attributes, true );
			PropertyDescriptorCollection oAnyProps = new PropertyDescriptorCollection(null);

			// filter properties
			if ( CultureSourceType.UserOverride != CultureSource && UserOverrideCultureProperties != null)
			{
				foreach(PropertyDescriptor pd in oProps)
				{
					// Only the property name is compared, so a derived class lists plain property
					// names as keys.
					if ( !UserOverrideCultureProperties.Contains( pd.Name ) )
						oAnyProps.Add( pd );
				}
			}
			else
				oAnyProps = oProps;
	
			return oAnyProps;
		}
		#endregion
	}
}

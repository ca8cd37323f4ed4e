/*
 * Defines a waiting popup web control, the generator of its client construction script, its
 * resource manager, and a validator for a RichTextEditor. WaitingPopup keeps its settings in view
 * state, with a default for each key taken from a table indexed by an enum. During pre-render it
 * builds a resource context, registers the common scripts, waitpopup.js and the disable.png image,
 * then flushes that registration. At render it passes its settings to
 * WaitingPopupClientScriptManager, which turns them into setter calls on an SF_WaitingPopup client
 * object registered as startup script. OnPreRender must run before Render, because Render uses the
 * context that OnPreRender creates.
 */
namespace Syncfusion.Web.UI.WebControls.Tools
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Drawing;
    using System.ComponentModel;
    using Syncfusion.Web.UI.WebControls.Tools.PopupControl;
    using Syncfusion.Web.UI.WebControls.Tools.Common;
    using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
    using Syncfusion.Web.UI.HTML;
    using static Syncfusion.Web.UI.CSSManager;

    #region WaitingPopup
	/// <summary>
	/// Popup control whose properties are read from view state through the private EViewStateKeys
	/// helpers. At render it adds a hidden overlay element and a terminator element as child
	/// controls.
	/// </summary>
	[ParseChildren(false),PersistChildren(true), ToolboxBitmap(typeof(WaitingPopup), "ToolboxIcons.WaitingPopup.bmp")]
	[ToolboxData("<{0}:WaitingPopup runat=server></{0}:WaitingPopup>")]
	public class WaitingPopup : PopupBase, IWaitingPopupSetup, IWaitingPopupRenderingData
	{
        #region Properties

        #region ImageFilesPath
        /// <summary>
        /// Image folder used both as the image output path and as the base of the overlay's
        /// background image URL. The getter casts the stored value straight to string.
        /// </summary>
        [ 
            Bindable(true),
            Browsable(true),
            CategoryEx(CategoryExAttribute.ECategory.Resources), 
			DefaultValue("/Syncfusion_4_4_0_51/Resources/ToolsWeb/Images"),
			Description("Folder path where control image resources are stored.")
  		]		
  		public string ImageFilesPath
        {
            get
            {
                object oValue = GetViewStateValue(EViewStateKeys.ImageFilesPath);
                return ((string) oValue);
            }
            set
            {
                SetViewStateValue(EViewStateKeys.ImageFilesPath, value);        
            }
        }
		#endregion

		#region OnTimeOut
		/// <summary>
		/// Name of a client-side function. When it is non-empty, SetupCommonPopupAttributes writes
		/// it as the OnTimeOut attribute on the popup element.
		/// </summary>
		[
			CategoryEx(CategoryExAttribute.ECategory.Action), 
			Description("Specifies the client side function to call after time out."),
			Bindable(true),
			Browsable(true),
			DefaultValue("")
		]
		public string OnTimeOut
		{
			get
			{
                object oValue = GetViewStateValue(EViewStateKeys.OnTimeOut);
                return ((string) oValue);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.OnTimeOut, value);		
			}
		}
		/// <summary>
		/// Attribute name under which the OnTimeOut function name is rendered.
		/// </summary>
		const string c_sClientCEVAttribute_OnTimeOut = "OnTimeOut";	
		#endregion

		#region PositionParent
		[ 
			CategoryEx(CategoryExAttribute.ECategory.Behavior), 
			Bindable(true),
			Browsable(true),
			DefaultValue(PopupPositionType.Element),
			Description("Specifies whether to position the popup relative to the control or to the screen."),
        ]
		public PopupPositionType PositionParent
		{
			get
			{
                object oValue = GetViewStateValue(EViewStateKeys.PositionParent);
                return ((PopupPositionType) oValue);
			}

			set
			{
				SetViewStateValue(EViewStateKeys.PositionParent, value);		
			}
		}
		#endregion

		#region Alignment
		[ 
			CategoryEx(CategoryExAttribute.ECategory.Behavior), 
			Bindable(true),
			Browsable(true),
			DefaultValue(PopupAlignType.TopLeft),
			Description("The alignment of popup relative to the parent control."),
        ]
		public PopupAlignType Alignment
		{
			get
			{
                object oValue = GetViewStateValue(EViewStateKeys.Alignment);
                return ((PopupAlignType) oValue);
			}

			set
			{
				SetViewStateValue(EViewStateKeys.Alignment, value);		
			}
		}
		#endregion

        #region OffsetX
		[
			Bindable(true),
			Browsable(true),
			CategoryEx(CategoryExAttribute.ECategory.Layout), 
			DefaultValue(0),
			Description("Offset along the X axis when aligning.")
		]
		public int OffsetX
        {
            get
            {
                // Reads and writes under EViewStateKeys.Min. Min has the same value, 0, as
                // OffsetX, so it selects the first slot of the defaults table.
                object oValue = GetViewStateValue(EViewStateKeys.Min);
                return ((int) oValue);
            }
            set
            {
                SetViewStateValue(EViewStateKeys.Min, value);        
            }
        }
        #endregion

        #region OffsetY
		[
			Bindable(true),
			Browsable(true),
			CategoryEx(CategoryExAttribute.ECategory.Layout),
			DefaultValue(0),
			Description("Offset along the Y axis when aligning.")
		]
		public int OffsetY
		{
			get
			{
                object oValue = GetViewStateValue(EViewStateKeys.OffsetY);
                return ((int) oValue);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.OffsetY, value);		
			}
		}
        #endregion

        #region DisableOnShowElementID
		[
			Bindable(true),
			Browsable(true),
			CategoryEx(CategoryExAttribute.ECategory.Behavior),
			DefaultValue(""),
            Description("Specifies the id of the element to be disabled when the popup is shown.")
		]
		public string DisableOnShowElementID
		{
			get
			{
                object oValue = GetViewStateValue(EViewStateKeys.DisableOnShowElementID);
                return ((string) oValue);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.DisableOnShowElementID, value);		
			}
		}
        #endregion

		#region CloseTimeOut
		/// <summary>
		/// Sent to the client as an integer through SetCloseTimeOut; its default is 0.
		/// </summary>
		[
			Bindable(true),
			Browsable(true),
			CategoryEx(CategoryExAttribute.ECategory.Behavior),
			DefaultValue(0),
            Description("Specifies time, in milliseconds, after which the popup will be hidden.")
		]
		public int CloseTimeOut
		{
			get
			{
                object oValue = GetViewStateValue(EViewStateKeys.CloseTimeOut);
                return ((int) oValue);
			}
			set
			{
				SetViewStateValue(EViewStateKeys.CloseTimeOut, value);		
			}
		}
        #endregion

        #region DisabledBackgroundColor
		[
			Bindable(true),
			Browsable(true),
			CategoryEx(CategoryExAttribute.ECategory.Appearance),
			DefaultValue(typeof(Color), "silver"),
            Description("Specifies color of disabled background element.")
		]
		public Color DisabledBackgroundColor
		{
			get
			{
                // The stored value goes through HtmlColorConverter.GetColor before it is returned.
                // The result fills the overlay background in the IE and Mozilla branches.
                object oValue = GetViewStateValue(EViewStateKeys.DisabledBackgroundColor);
				Color colorRetVal = HtmlColorConverter.GetColor(oValue);
				return colorRetVal;
			}
			set
			{
				SetViewStateValue(EViewStateKeys.DisabledBackgroundColor, value);		
			}
		}
        #endregion

		#endregion

        /// <summary>
        /// Each value indexes c_aoDefautValues, and its name is the view state key. Inserting or
        /// reordering members means reordering that table to match, or every later key gets the
        /// wrong default.
        /// </summary>
        protected enum EViewStateKeys 
        {
            Min = 0,
            OffsetX = 0,
            OffsetY,
            DisableOnShowElementID,
            DisabledBackgroundColor,
            CloseTimeOut,
            Alignment,
            PositionParent,
            OnTimeOut,
            ImageFilesPath,
            Max
        };

        /// <summary>
        /// One default per view state key, in enum order from OffsetX through ImageFilesPath. Max
        /// has no entry, so it must never be used as a key.
        /// </summary>
        private static readonly object[] c_aoDefautValues = new object[] 
        {
            0,                                                  // OffsetX
            0,                                                  // OffsetY
            "",                                                 // DisableOnShowElementID
            PopupDefaults.DisabledBackgroundColor,              // DisabledBackgroundColor
            0,                                                  // CloseTimeOut
            PopupAlignType.TopLeft,                             // Alignment
            PopupPositionType.Element,                          // PositionParent
            "",                                                 // OnTimeOut
            "/Syncfusion_4_4_0_51/Resources/ToolsWeb/Images",   // ImageFilesPath
        };

		#region Constructor
		public WaitingPopup()
		{
		}
		#endregion

		#region Overriden EventHandlers
		protected override void OnPreRender(EventArgs e)
		{
            // A new resource manager is built on each request and given the script and image
            // output paths before it is wrapped in the context that Render and the helpers read.
            WebResourceManager prmrResManager = new WaitingPopupWebResourceManager(Page);
            prmrResManager.SetResourceOutputPath(EResourceFileType.Script, this.ScriptFilesPath);
            prmrResManager.SetResourceOutputPath(EResourceFileType.Image, this.ImageFilesPath);

            m_prcContext = new PreRenderingContext(Page, prmrResManager);

            // Registration has to happen before FlushRegistrationData so that the scripts and
            // disable.png are included in what gets flushed.
            BuildScriptElements();
            StoreImages();
            
            prmrResManager.FlushRegistrationData();
			
			base.OnPreRender(e);
		}

		protected override void Render(HtmlTextWriter writer)
		{
            // The script manager is created here and not in pre-render because it needs the final
            // ClientID. CreateDisabledEffectElement depends on it, so it must exist before the
            // overlay is built.
            m_pccsmScriptManager = new WaitingPopupClientScriptManager(ID, ClientID, ClientObjectID);
            m_pccsmScriptManager.SetupRenderingData(this);
            // The element ID is turned into a client ID before it reaches the script.
            // SetupRenderingData leaves this parameter unset.
            m_pccsmScriptManager.SetDisplayOnShowElementID(GetOutsideControlClientID(DisableOnShowElementID));

			// Construction code goes out as startup script only when
			// RegisterClientConstructionCode is true. Its key is derived from UniqueID, so each
			// popup instance gets its own registration.
			if (RegisterClientConstructionCode)
			{
                m_prcContext.WebResources.RegisterStartupScript(this, WebResourceManager.GenerateKeyUniqueID(UniqueID), m_pccsmScriptManager.ControlConstructionCode);
			}

            // The overlay and terminator are added before base.Render so they are rendered as
            // children of the popup.
            Controls.Add(CreateDisabledEffectElement());

            HtmlControl htmlTerminatorElement = new HtmlInlineElement();
            htmlTerminatorElement.ID = m_pccsmScriptManager.GetTerminatorID();
            Controls.Add(htmlTerminatorElement);

			base.Render(writer);
		}

        /// <summary>
        /// After the base attributes are applied, the popup gets z-index 999, one above the
        /// overlay's 998, so it stays visible over the disabled page.
        /// </summary>
        protected override void SetupCommonPopupAttributes()
		{
			base.SetupCommonPopupAttributes();

			HtmlGenericControlEx.SetStyle(this, CSSStyle.ZIndex, "999");

			// The attribute is left off entirely when no timeout function is set.
			if (!Utilities.IsStringEmpty(OnTimeOut))
			{
				this.Attributes.Add(c_sClientCEVAttribute_OnTimeOut, OnTimeOut);
			}
		}
		#endregion

        #region ViewState access methods
        /// <summary>
        /// Uses the enum name as the key string and its integer value to look up the default; both
        /// are handed to the base overload.
        /// </summary>
        private object GetViewStateValue(EViewStateKeys eKey)
        {
            return GetViewStateValue(eKey.ToString(), c_aoDefautValues[(int)eKey]);
        }

        /// <summary>
        /// Passes the default along with the value to the base overload.
        /// </summary>
        private void SetViewStateValue(EViewStateKeys eKey, object oValue)
        {
            SetViewStateValue(eKey.ToString(), oValue, c_aoDefautValues[(int)eKey]);
        }
        #endregion

        #region Script elemets methods
        /// <summary>
        /// Registers the standard common script set plus waitpopup.js at control scope. The client
        /// object class is expected to come from these.
        /// </summary>
        private void BuildScriptElements()
		{
            m_prcContext.WebResources.RegisterStandardCommonScriptSet();
			m_prcContext.WebResources.RegisterClientScriptResource("waitpopup.js", EResourceScope.Control);
        }
        #endregion

        #region Image-related methods
        /// <summary>
        /// Sets the image output path a second time, from the current ImageFilesPath, and then
        /// declares disable.png as the one image resource.
        /// </summary>
        private void StoreImages()
        {
            m_prcContext.WebResources.SetResourceOutputPath(EResourceFileType.Image, ImageFilesPath);
            (m_prcContext.WebResources as WaitingPopupWebResourceManager).SetResourceImageData(new string[] { "disable.png" });
        }
        #endregion

        #region Disable image methods
        /// <summary>
        /// Builds the page-covering overlay the client script shows. Its ID comes from the script
        /// manager, so the script can find it; it starts hidden, absolutely positioned at 0,0, with
        /// z-index 998.
        /// </summary>
        private HtmlBlockElement CreateDisabledEffectElement()
        {
            HtmlBlockElement hblElement = new HtmlBlockElement();
            hblElement.ID = m_pccsmScriptManager.GetOverlayingElementID();

            HtmlGenericControlEx.SetStyle(hblElement, CSSStyle.Position, "absolute");
			HtmlGenericControlEx.SetStyleVisibilityOn(hblElement, false);
            HtmlGenericControlEx.SetStyle(hblElement, CSSStyle.ZIndex, "998");
            HtmlGenericControlEx.SetStyle(hblElement, CSSStyle.Left, "0px");
            HtmlGenericControlEx.SetStyle(hblElement, CSSStyle.Top, "0px");

			// The translucency technique is picked by browser. IE gets the Alpha filter with
			// opacity 70, Mozilla gets CSS opacity 0.7, and other browsers get the disable.png
			// image as the background instead of a color.
			BrowserCapabilities bcCaps = new BrowserCapabilities(Page.Request);			
			if (bcCaps.IsBrowserIE)
			{
				HtmlGenericControlEx.SetStyle(hblElement, CSSStyle.BackgroundColor, ColorTranslator.ToHtml(DisabledBackgroundColor));
                HtmlGenericControlEx.SetStyle(hblElement, CSSStyle.Filter, "progid:DXImageTransform.Microsoft.Alpha(opacity=70)");
			}
			else
			{
				if (bcCaps.IsBrowserMozilla)
				{
					HtmlGenericControlEx.SetStyle(hblElement, CSSStyle.BackgroundColor, ColorTranslator.ToHtml(DisabledBackgroundColor));
					hblElement.Style["OPACITY"] = "0.7";
				}
				else
				{
                    String sBackgroundImageSRC = String.Empty;
					sBackgroundImageSRC = GetDisableEffectImageSRC();
					hblElement.Style["BACKGROUND-IMAGE"] = "url(" + sBackgroundImageSRC + ")";
				}
			}
			return hblElement;
		}

		/// <summary>
		/// Joins the image output folder with disable.png. For example, a folder /res/img gives a
		/// combined URL for disable.png inside it. The absolute-path flag is read but not used.
		/// </summary>
		private string GetDisableEffectImageSRC()
		{
			string sRetVal = "";
            bool v_bIsAbsolutePath;
			String sImageFilesFolder = m_prcContext.WebResources.GetResourceOutputPath(EResourceFileType.Image, out v_bIsAbsolutePath);
            sRetVal = Utilities.CombineURLParts(sImageFilesFolder, "disable.png");
			return sRetVal;
		}
        #endregion

        #region Render related members
        /// <summary>
        /// Created in OnPreRender and read during Render, so the two must run in that order on the
        /// same instance.
        /// </summary>
        private PreRenderingContext m_prcContext = null;
        private WaitingPopupClientScriptManager m_pccsmScriptManager = null;
        #endregion
	}
    #endregion
}

namespace Syncfusion.Web.UI.WebControls.Tools.PopupControl
{
    using System;
    using System.Collections;
    using Syncfusion.Web.UI.WebControls.Tools.Common;

    #region WaitingPopupClientScriptManager
    /// <summary>
    /// Collects construction parameters as strings in a Hashtable keyed by the EParam integer, and
    /// emits one setter call per stored parameter on the client object.
    /// </summary>
    internal class WaitingPopupClientScriptManager : CommonClientScriptManager
    {
        #region Constants
        private const string c_sScriptObjectClass = "SF_WaitingPopup";

        /// <summary>
        /// Suffixes added to GetControlID(false) to build the terminator and overlay element IDs.
        /// </summary>
        private const string c_sPopupElementTerminatorSuffix = "_Terminator";
        private const string c_sPopupElementOverlayingElementSuffix = "_Disable";
        #endregion

        #region Script and control sync. memebers
        /// <summary>
        /// Each value is an index into c_asParamTemplates, so the order of the two must match; MAX
        /// sizes that array.
        /// </summary>
        public enum EParam { OffsetX = 0, OffsetY, DisableOnShowElementID, CloseTimeOut, Alignment, PositionParent, MAX };

        #endregion

        /// <summary>
        /// Created lazily with capacity 16. Setting the same parameter twice overwrites the earlier
        /// value.
        /// </summary>
        protected Hashtable ParamsStorage
		{
			get
			{
                if (m_htParams == null)
                {
                    m_htParams = new Hashtable(16);
                }

                return m_htParams;
			}
		}
        #region Constant / readonly members
        /// <summary>
        /// Wraps the control ID in double quotes so it can be passed to the client constructor as a
        /// string literal.
        /// </summary>
        private const string c_sConstructParameter = "\"{0}\"";

        private const string c_sParamTemplate_OffsetX = "{0}.SetOffsetX({1});\n";
		private const string c_sParamTemplate_OffsetY = "{0}.SetOffsetY({1});\n";
        /// <summary>
        /// This is the only template that quotes its value, because it carries an element ID. The
        /// other templates emit bare numbers.
        /// </summary>
        private const string c_sParamTemplate_DisableOnShowElID = "{0}.SetDisableOnShowElID (\"{1}\");\n";
        private const string c_sParamTemplate_CloseTimeOut = "{0}.SetCloseTimeOut({1});\n";
        private const string c_sParamTemplate_Alignment = "{0}.SetAlign({1});\n";
        private const string c_sParamTemplate_PositionParent = "{0}.SetPositionParent({1});\n";

        /// <summary>
        /// Array length is EParam.MAX, six entries, listed in EParam order.
        /// </summary>
        private static readonly String[] c_asParamTemplates = new String[(int) EParam.MAX]
        {
            c_sParamTemplate_OffsetX,
			c_sParamTemplate_OffsetY,
            c_sParamTemplate_DisableOnShowElID,
            c_sParamTemplate_CloseTimeOut,
            c_sParamTemplate_Alignment,
            c_sParamTemplate_PositionParent
        };
        #endregion

		#region Constructor
        public WaitingPopupClientScriptManager(String sRootElID, String sRootElClientID, String sScriptObj)
            : base(sRootElID, sRootElClientID, sScriptObj)
		{
		}
        #endregion

        #region Overriden methods
		/// <summary>
		/// If GetControlID(false) returns Wait1, this gives Wait1_Terminator, and
		/// GetOverlayingElementID gives Wait1_Disable.
		/// </summary>
		public String GetTerminatorID()
		{
			String sRetVal = GetControlID(false) + c_sPopupElementTerminatorSuffix;
			return sRetVal;
		}

		public String GetOverlayingElementID()
		{
			String sRetVal = GetControlID(false) + c_sPopupElementOverlayingElementSuffix;
			return sRetVal;
		}

        public override String GetScriptObjectClass()
        {
            return c_sScriptObjectClass;
        }

        public override string ConstructorParameter
        {
            get
            {
                return String.Format(c_sConstructParameter, GetControlID(true));
            }
        }

        /// <summary>
        /// Hashtable enumeration order is not defined, so the setter calls come out in no fixed
        /// order. Example: OffsetX stored as "5" with script object W yields "W.SetOffsetX(5);\n".
        /// </summary>
        public override String BuildControlConstructionParamsCode()
        {
            String sRetVal = String.Empty;
            foreach (DictionaryEntry dicEntry in ParamsStorage)
            {
                // The key is cast back to int to select the template, and the value is inserted
                // unescaped.
                sRetVal += String.Format(c_asParamTemplates[(int)dicEntry.Key], ScriptObjectName, (String)dicEntry.Value);
            }

            return sRetVal;
        }

        #endregion

		#region SetConstructionParam(..)
		/// <summary>
		/// Integer and boolean overloads convert to script text first. Booleans use the inherited
		/// JScriptTrue and JScriptFalse strings.
		/// </summary>
		public void SetConstructionParam(EParam eParam, int nVal)
		{
			SetConstructionParamInternal(eParam, nVal.ToString());
		}
		public void SetConstructionParam(EParam eParam, bool bVal)
		{
			SetConstructionParamInternal(eParam, bVal ? JScriptTrue : JScriptFalse);
		}
		public void SetConstructionParam(EParam eParam, String sVal)
		{
			SetConstructionParamInternal(eParam, sVal);
		}
		#endregion

        #region Script params setter utility methods
        /// <summary>
        /// Copies the numeric settings. The alignment and position enums are cast to int, so the
        /// client receives their numeric values.
        /// </summary>
        internal void SetupRenderingData(IWaitingPopupRenderingData iRenderingData)
        {
            SetConstructionParam(EParam.OffsetX, iRenderingData.OffsetX);
            SetConstructionParam(EParam.OffsetY, iRenderingData.OffsetY);
            SetConstructionParam(EParam.CloseTimeOut, iRenderingData.CloseTimeOut);
            SetConstructionParam(EParam.Alignment, (int)iRenderingData.Alignment);
            SetConstructionParam(EParam.PositionParent, (int)iRenderingData.PositionParent);
        }

		internal void SetDisplayOnShowElementID(String sClientID)
		{
			SetConstructionParam(EParam.DisableOnShowElementID, sClientID);
		}

		/// <summary>
		/// Every overload ends up here; the string is stored under the parameter's integer key.
		/// </summary>
		private void SetConstructionParamInternal(EParam eParam, String sVal)
        {
            Hashtable htParamsStorage = ParamsStorage;
            htParamsStorage[(int)eParam] = sVal;
        }
        #endregion

        #region Members' definitions
        private Hashtable m_htParams = null;
        #endregion
    }
    #endregion

    #region WaitingPopupWebResourceManager
	/// <summary>
	/// Resource manager for the popup that resolves control-scope scripts and images from embedded
	/// resource roots in the assembly of this manager's type.
	/// </summary>
	public class WaitingPopupWebResourceManager : WebResourceManager
	{
		public WaitingPopupWebResourceManager(System.Web.UI.Page page) : base(page)
		{
			// Control-scope resources are looked up in the assembly of the runtime type and under
			// the two default namespaces below.
			SetResourceAssemblyType(EResourceScope.Control, this.GetType());
			SetResourceRoot(EResourceFileType.Script, EResourceScope.Control, c_sDefaultScriptResourceRoot);
			SetResourceRoot(EResourceFileType.Image, EResourceScope.Control, c_sDefaultImageResourceRoot);
		}

		/// <summary>
		/// Builds a new image storage with one control-scope entry, with a null value, for each
		/// name and hands it to SetStorageByType for images.
		/// </summary>
		public void SetResourceImageData(string[] asCommonImages)
		{
			HTMLKeyValuePairsStorage htNewCommonImages = new HTMLKeyValuePairsStorage();
			foreach (string sImage in asCommonImages)
			{
				htNewCommonImages.Add(sImage, null, EResourceScope.Control);
			}
			SetStorageByType(EResourceFileType.Image, htNewCommonImages);
		}

		#region Web resource locations
        private const string c_sDefaultScriptResourceRoot = "Syncfusion.Web.UI.WebControls.Tools.PopupControlContainer.Scripts";
        private const string c_sDefaultImageResourceRoot = "Syncfusion.Web.UI.WebControls.Tools.PopupControlContainer.Images";
		#endregion
	}
    #endregion
}

namespace Syncfusion.Web.UI.WebControls.Tools
{
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.ComponentModel;

	// Custom required field validator control.
	// Can validate the text of a RichTextEditor control.
    [ ToolboxItem(false) ]
    public class RequiredFieldValidator : BaseValidator
    {
        /// <summary>
        /// Holds a placeholder editor until ControlPropertiesValid replaces it with the control
        /// being validated.
        /// </summary>
        private RichTextEditor _editor = new RichTextEditor();

        // constructor
        public RequiredFieldValidator()
        {
            // Client-side validation is turned off, so this validator only checks on the server.
            base.EnableClientScript = false ;
        }
        /// <summary>
        /// Finds the control named by ControlToValidate and keeps it when it is a RichTextEditor.
        /// Returns false if the control is missing or of another type.
        /// </summary>
        protected override bool ControlPropertiesValid()
        {
            Control ctrl = FindControl( base.ControlToValidate ) ;
            if ( ctrl != null )
            {
                _editor = ctrl as RichTextEditor ;
                if ( _editor == null )
                    return false ;
                else
                    return true ;
            }
            else
                return false ;
        }
        /// <summary>
        /// Valid when EditorText is anything other than the empty string; a null text counts as
        /// valid, because null != "" is true.
        /// </summary>
        protected override bool EvaluateIsValid()
        {
           return _editor.EditorText != "" ;        
        }
    }
}

/*
 * Picks and applies the look of a ProgressBar from its AutoFormat name. ProgressBarAutoFormatImpl
 * finds that name in a fixed list of three names, turns its position into an enum value and builds
 * the matching settings object. It keeps that object until the control's AutoFormat no longer
 * equals the cached object's Name. The settings objects supply a Step, a height, a width,
 * background image resource names and setters that write inline CSS onto the controls passed to
 * them. ProgressBarDefaults holds the embedded image resource names and default property values.
 */
#region System NameSpace
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
#endregion

#region Syncfusion NameSpace
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Shared;
using static Syncfusion.Web.UI.CSSManager;
using Syncfusion.Web.UI.WebControls.Tools.Common;
#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.ProgressBarControl
{
    using BrowserCapabilities = Syncfusion.Web.UI.WebControls.Shared.Common.BrowserCapabilities;

    #region ProgressBar Auto-Format CONTROLLER class
    /// <summary>
    /// Connects a ProgressBar's AutoFormat string to one of the settings classes below, rebuilding
    /// the settings object only when the name changes.
    /// </summary>
    internal class ProgressBarAutoFormatImpl : AutoFormatImpl
    {
        #region enums
        // attention!!! order in this array is CORRESPONDING to ProgressBarAutoFormat members order!!!
        private static readonly string[] c_arrAutoFormats = new string[]
        {
        "Steel Blue", 
            "LimeGreen", 
            "Dark Blue"
        };


        /// <summary>
        /// Each member's numeric value is a position in c_arrAutoFormats: "Steel Blue" is 0
        /// (OfficeXPBlue), "LimeGreen" is 1 (OfficeXPOlive) and "Dark Blue" is 2 (Vista).
        /// Reordering either list without the other changes which settings class a name selects.
        /// </summary>
        internal enum ProgressBarAutoFormat
        {
            OfficeXPBlue = 0,
            OfficeXPOlive = 1,
            Vista = 2
        }
        #endregion // enums

        #region ProgressBarAutoFormatBase Property

        /// <summary>
        /// Cached settings object, filled lazily by GetCurrentAutoFormat and replaced when the
        /// control's AutoFormat name no longer matches its Name.
        /// </summary>
        private ProgressBarAutoFormatSettingBase m_pbafCurrentAutoFormat;

        /// <summary>
        /// Each read may build a new settings object, so callers that keep a reference can hold a
        /// stale one after AutoFormat changes.
        /// </summary>
        public ProgressBarAutoFormatSettingBase CurrentAutoFormat
        {
            get
            {
                return GetCurrentAutoFormat();
            }
        }
        #endregion // ProgressBarAutoFormatBase Property

        #region constructor/destructor
        public ProgressBarAutoFormatImpl(IAutoFormat iHost)
            : base(iHost)
        {

        }
        #endregion // constructor/destructor

        #region helper functions

        public ProgressBar ProgressBar
        {
            get
            {
                // Null if the host control is not a ProgressBar, which would make
                // GetCurrentAutoFormat throw when it reads AutoFormat.
                return AutoFormatControl as ProgressBar;
            }
        } // ProgressBar

        public string[] AutoFormats
        {
            get
            {
                // Returns the shared static array itself, not a copy.
                return c_arrAutoFormats;
            }
        } // AutoFormats

        private ProgressBarAutoFormat GetAutoFormat()
        {
            // The match against the list is exact and case-sensitive, because Array.IndexOf uses
            // string equality.
            string strName = base.AutoFormatControl.AutoFormat;

            // default
            ProgressBarAutoFormat progAutoFormat = ProgressBarAutoFormat.OfficeXPBlue;
            // lets find 
            int index = Array.IndexOf(AutoFormats, strName);
            // Any name not in the list falls back to OfficeXPBlue. For example, "LimeGreen" gives
            // index 1 and OfficeXPOlive, while "Steel blue" or an empty string gives -1 and keeps
            // the default.
            if (index != -1)
            {
                progAutoFormat = (ProgressBarAutoFormat)index;
            }
            return progAutoFormat;
        } // GetAutoFormat
        

        private ProgressBarAutoFormatSettingBase GetCurrentAutoFormat()
        {
            // Rebuilds when nothing is cached yet or when the cached settings' Name differs from
            // the control's current AutoFormat. Otherwise the same instance is returned.
            if ((m_pbafCurrentAutoFormat == null) || (m_pbafCurrentAutoFormat.Name != this.ProgressBar.AutoFormat))
            {
                ProgressBarAutoFormat progAutoFormat = GetAutoFormat();
                // The Vista case builds ProgressBarAutoFormatSetting_Vista, a class declared
                // outside this file.
                switch (progAutoFormat)
                {
                    case ProgressBarAutoFormat.OfficeXPBlue:
                        m_pbafCurrentAutoFormat = new ProgressBarAutoFormatSetting_OfficeXPBlue(base.AutoFormatControl);
                        break;

                    case ProgressBarAutoFormat.OfficeXPOlive:
                        m_pbafCurrentAutoFormat = new ProgressBarAutoFormatSetting_OfficeXPOlive(base.AutoFormatControl);
                        break;

                    case ProgressBarAutoFormat.Vista:
                        m_pbafCurrentAutoFormat = new ProgressBarAutoFormatSetting_Vista(AutoFormatControl);
                        break;
                    default:
                        m_pbafCurrentAutoFormat = new ProgressBarAutoFormatSettingBase(AutoFormatControl);
                        break;
                }
            }
            return m_pbafCurrentAutoFormat;
        } // GetCurrentAutoFormat


        #endregion // helper functions
    }// class ProgressBarAutoFormatImpl

    #endregion

    #region ProgressBar Auto-Format DEFAULT class
    /// <summary>
    /// default setting for AutoFormat support of ProgressBar
    /// </summary>
    internal class ProgressBarAutoFormatSettingBase : CommonAutoFormatSettingBase
    {
        #region Public Virtual Methods
        /// <summary>
        /// Resource names of the images this format draws with. The base class has none and returns
        /// null, so callers must allow for null.
        /// </summary>
        public virtual string[] ImagesResourceData
        {
            get
            {
                return null;
            }
        } // ImagesResourceData

        public ProgressBar AutoFormatControl
        {
            get
            {
                return base.AutoFormatControl as ProgressBar;
            }
        } // ProgressBar

        /// <summary>
        /// Granularity in pixels for ClientWidth. A pixel width is rounded down to a multiple of
        /// this value, so a Step of 1 leaves it unchanged.
        /// </summary>
        public virtual int Step
        {
            get
            {
                return 1;
            }
        } // Step

        public virtual Unit ControlHeight
        {
            get
            {
                 // 22px is the height at design time and for Internet Explorer.
                 Unit unitHeight = Unit.Pixel(22);
                 // Page.Request is read only outside design time, where a live request is present
                 // to inspect.
                 if (!Utilities.IsDesignTime())
                 {
                     BrowserCapabilities brCap = new BrowserCapabilities(AutoFormatControl.Page.Request);
                     if (!brCap.IsBrowserIE)
                     {
                         // Browsers other than Internet Explorer get 2px more, giving 24px.
                         unitHeight = Unit.Pixel(24);
                     }
                 }
                 return unitHeight;
            }
        } // ControlHeight

        public virtual Unit ControlWidth
        {
            get
            {
                return this.ClientWidth;
            }
        } // ControlWidth

        /// <summary>
        /// Only a non-empty pixel width is adjusted. Percentages and other units are returned
        /// unchanged.
        /// </summary>
        public Unit ClientWidth
        {
            get
            {
                Unit unitWidth = AutoFormatControl.Width;
                if ((false == unitWidth.IsEmpty) && (System.Web.UI.WebControls.UnitType.Pixel == unitWidth.Type))
                {
                    UnitType unType = unitWidth.Type;
                    // The cast truncates and the integer division floors. With Step 10, 137.6px
                    // becomes 137 and then (137 / 10) * 10 = 130. With Step 1, 137.6px becomes
                    // 137.
                    int iWidth = ((int)unitWidth.Value / this.Step) * this.Step;
                    unitWidth = new Unit(iWidth, unType);
                }
                return unitWidth;
            }
        } // ControlWidth
        #endregion // Public Virtual Methods


        #region constructor
        public ProgressBarAutoFormatSettingBase(IAutoFormat iHost) : base(iHost)
        {
        }// constructor
        #endregion // constructor


        #region Set styles ...
        /// <summary>
        /// Empty hooks. Subclasses override them to put inline styles on the root element and on
        /// the bar element.
        /// </summary>
        public virtual void SetProgressBarRootStyle(Control ctrlParent)
        {

        } // SetProgressBarRootStyle

        public virtual void SetProgressBarStyle(Control ctrlParent)
        {
        } // SetProgressBarStyle

        /// <summary>
        /// Sets the label font for every format, because no subclass in this file overrides this
        /// method.
        /// </summary>
        public virtual void SetProgressBarLabelStyle(Control ctrlParent)
        {
            HtmlGenericControlEx.SetStyle(ctrlParent, CSSStyle.FontFamily, "Tahoma");
            HtmlGenericControlEx.SetStyle(ctrlParent, CSSStyle.FontSize,  "12px");
        } // SetProgressBarLabelStyle

        #endregion // Set styles ...
    } // class ProgressBarAutoFormatSettingBase
    #endregion // ProgressBar Auto-Format Default class

    #region ProgressBar Auto-Format DEFAULT class
    /// <summary>
    /// default setting for AutoFormat support of ProgressBar
    /// </summary>
    internal class ProgressBarAutoFormatSetting_Default : ProgressBarAutoFormatSettingBase
    {
        #region constructor
        public ProgressBarAutoFormatSetting_Default(IAutoFormat iHost) : base(iHost)
        {
        }// constructor
        #endregion // constructor


        #region Set styles ...
        /// <summary>
        /// An empty Width makes the root stretch to "100%". Any other Unit is written as its string
        /// form, such as "150px".
        /// </summary>
        public override void SetProgressBarRootStyle(Control ctrlParent)
        {
            base.SetProgressBarRootStyle(ctrlParent);
            Unit unitWidth = AutoFormatControl.Width;
            string strWidth = ( unitWidth.IsEmpty )? "100%" : unitWidth.ToString();
            HtmlGenericControlEx.SetStyle(ctrlParent, CSSStyle.Width, strWidth);
        } // SetProgressBarRootStyle
        #endregion // Set styles ...
    } // class ProgressBarAutoFormatSetting_Default
    #endregion // ProgressBar Auto-Format Default class

    #region ProgressBar Auto-Format OFFICEXPBLUE class
    /// <summary>
    /// image "OFFICEXPBLUE" for AutoFormat support of ProgressBar
    /// </summary>
    internal class ProgressBarAutoFormatSetting_OfficeXPBlue : ProgressBarAutoFormatSettingBase
    {
        #region constructor
        public ProgressBarAutoFormatSetting_OfficeXPBlue(IAutoFormat iHost)
            : base(iHost)
        {
        }// constructor
        #endregion // constructor

        #region public members
        /// <summary>
        /// Names the embedded blue background image, the same resource that SetProgressBarStyle
        /// turns into a URL.
        /// </summary>
        public override string[] ImagesResourceData
        {
            get
            {
                return new string[] { 
                    ProgressBarDefaults.AutoFormatImage_Blue
                };
            }
        } // ImagesResourceData

        /// <summary>
        /// A Step of 10 makes the pixel width snap down to whole tens.
        /// </summary>
        public override int Step
        {
            get
            {
                return 10;
            }
        } // Step

        /// <summary>
        /// Adds 2px to a pixel width after rounding. For example, 137px becomes 130px from Step 10
        /// and then 132px. Non-pixel and empty widths are left as they are.
        /// </summary>
        public override Unit ControlWidth
        {
            get
            {
                Unit unitWidth = base.ControlWidth;
                if ((false == unitWidth.IsEmpty) && (System.Web.UI.WebControls.UnitType.Pixel == unitWidth.Type))
                {
                    unitWidth = new Unit(unitWidth.Value + 2, unitWidth.Type);
                }
                return unitWidth;
            }
        } // ControlWidth

        #endregion // public members

        #region Set styles ...
        /// <summary>
        /// Replaces the base hook rather than calling it. Only a bottom border is written.
        /// </summary>
        public override void SetProgressBarRootStyle(Control ctrlParent)
        {
            HtmlGenericControlEx.SetStyle(ctrlParent, CSSStyle.BorderBottom, "1px solid #0475B6");
        } // SetProgressBarRootStyle

        /// <summary>
        /// Needs AutoFormatControl.Page to be set, because the image URL comes from that page's
        /// ClientScriptManager.
        /// </summary>
        public override void SetProgressBarStyle(Control ctrlParent)
        {
            HtmlGenericControlEx.SetStyle(ctrlParent, CSSStyle.Height, "22px");
            Page page = AutoFormatControl.Page;
            ClientScriptManager clientScript = page.ClientScript;
            // Looks up the embedded resource against the ProgressBar type's assembly. The resource
            // name must match ProgressBarDefaults.AutoFormatImage_Blue exactly.
            string strImageClientUrl = clientScript.GetWebResourceUrl(typeof(ProgressBar), ProgressBarDefaults.AutoFormatImage_Blue);
            HtmlGenericControlEx.SetStyle(ctrlParent, CSSStyle.BackgroundImage, strImageClientUrl);
        } // SetProgressBarStyle
        #endregion // Set styles ...
    } // class ProgressBarAutoFormatSetting_OfficeXPBlue
    #endregion

    #region ProgressBar Auto-Format OFFICEXPOLIVE class
    /// <summary>
    /// image "OFFICEXPOLIVE" for AutoFormat support of ProgressBar
    /// </summary>
    internal class ProgressBarAutoFormatSetting_OfficeXPOlive : ProgressBarAutoFormatSettingBase
    {
        #region constructor
        /// <summary>
        /// Keeps the base Step of 1, so its pixel width is not rounded before the 2px is added.
        /// </summary>
        public ProgressBarAutoFormatSetting_OfficeXPOlive(IAutoFormat iHost)
            : base(iHost)
        {
        }// constructor
        #endregion // constructor

        #region public members
        public override string[] ImagesResourceData
        {
            get
            {
                return new string[] { 
                    ProgressBarDefaults.AutoFormatImage_Olive
                };
            }
        } // ImagesResourceData

        /// <summary>
        /// With Step 1 the width keeps its integer value, so 137px becomes 139px.
        /// </summary>
        public override Unit ControlWidth
        {
            get
            {
                Unit unitWidth = base.ControlWidth;
                if ((false == unitWidth.IsEmpty) && (System.Web.UI.WebControls.UnitType.Pixel == unitWidth.Type))
                {
                    unitWidth = new Unit(unitWidth.Value + 2, unitWidth.Type);
                }
                return unitWidth;
            }
        } // ControlWidth

        #endregion // public members

        #region Set styles ...
        /// <summary>
        /// Writes only a grey bottom border on the root element.
        /// </summary>
        public override void SetProgressBarRootStyle(Control ctrlParent)
        {
            HtmlGenericControlEx.SetStyle(ctrlParent, CSSStyle.BorderBottom, "1px solid #8F8F8F");
        } // SetProgressBarRootStyle

        /// <summary>
        /// Same bar styling as the blue format, except that the background comes from the olive
        /// image resource.
        /// </summary>
        public override void SetProgressBarStyle(Control ctrlParent)
        {
            HtmlGenericControlEx.SetStyle(ctrlParent, CSSStyle.Height, "22px");
            Page page = AutoFormatControl.Page;
            ClientScriptManager clientScript = page.ClientScript;
            string strImageClientUrl = clientScript.GetWebResourceUrl(typeof(ProgressBar), ProgressBarDefaults.AutoFormatImage_Olive);
            HtmlGenericControlEx.SetStyle(ctrlParent, CSSStyle.BackgroundImage, strImageClientUrl);
        } // SetProgressBarStyle
        #endregion // Set styles ...
    } // class ProgressBarAutoFormatSetting_OfficeXPOlive
    #endregion

    #region ProgressBar Defaults class
    /// <summary>
    /// ProgressBar Paths class: all path to images for progressbar(for autoFormat support)
    /// </summary>
    public class ProgressBarDefaults
    {
        public ProgressBarDefaults() { }

        /// <summary>
        /// Embedded resource names passed to GetWebResourceUrl. Each must match the name under
        /// which its image is built into the assembly.
        /// </summary>
        public const string AutoFormatImage_Blue =  "Syncfusion.Web.UI.WebControls.Tools.ProgressBar.Images.XPBlueBG.png";
        public const string AutoFormatImage_Olive = "Syncfusion.Web.UI.WebControls.Tools.ProgressBar.Images.XPOliveBG.png";
        public const string AutoFormatImage_VistaBG = "Syncfusion.Web.UI.WebControls.Tools.ProgressBar.Images.VistaBG.png";
        public const string AutoFormatImage_VistaBGItem = "Syncfusion.Web.UI.WebControls.Tools.ProgressBar.Images.VistaBGItem.png";
        public const string AutoFormatImage_VistaBGLeftPart = "Syncfusion.Web.UI.WebControls.Tools.ProgressBar.Images.VistaBGLeftPart.png";
        public const string AutoFormatImage_VistaBGRightPart = "Syncfusion.Web.UI.WebControls.Tools.ProgressBar.Images.VistaBGRightPart.png";

        /// <summary>
        /// Pixel Unit values of the default size. WidthString and HeightString give the same size
        /// as CSS text.
        /// </summary>
        public static readonly Unit Width = Unit.Pixel(100);
        public static readonly Unit Height = Unit.Pixel(24);

        //Progress element properties.
        public const ProgressStyle ProgressBarStyle = ProgressStyle.RegularMode;
        public const PRightToLetf PBRightToLetf = PRightToLetf.No;
        public const TextStyle PBTextStyle = TextStyle.Percentage;
        public const TextVisible PBTextVisible = TextVisible.True;
        public const string ProgressBarText = "";
        public const string BackgroundCSS = "";
        public const string ProgressCSS = "";
        public const int ProgressPercentage = 0;
        /// <summary>
        /// Default values for ProgressBar properties. Their units and their use are defined by the
        /// code that reads them.
        /// </summary>
        public const int Frequency = 1000;
        public const string WaitingBarText = " Waiting... ";
        public const string WaitingImageUrl = "";
        public const int WaitingInterval = 1;
        public const int WaitingBarWidth = 30;
        public const bool DeprecateFunctionalityToRunInPartialTrust = false;

        //Root Element Properties.
        public const string WidthString = "100px";
        /// <summary>
        /// Root element height as CSS text, matching the Height field above.
        /// </summary>
        public const string HeightString = "24px";

        public const string UpdateText = "";

        //Display Element Dafault properties.
        public const DisplayProgressText DispProgText = DisplayProgressText.InsideProgressBar;
        /// <summary>
        /// An empty string means no separate display element id has been set.
        /// </summary>
        public const string DisplayProgressElementId = "";

    } // class ProgressBarDefaults
    #endregion
}
